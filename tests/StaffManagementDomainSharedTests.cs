using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp;
using Volo.Abp.Localization;
using Volo.Abp.Localization.ExceptionHandling;
using Volo.Abp.Validation.Localization;
using Volo.Abp.VirtualFileSystem;
using Xunit;
using Zalvotia.Ics.StaffManagement.FileManage;
using Zalvotia.Ics.StaffManagement.Localization;

namespace Zalvotia.Ics.StaffManagement.Tests;

public class StaffManagementDomainSharedTests
{
    private static IServiceProvider Start()
    {
        var application = AbpApplicationFactory.Create<StaffManagementDomainSharedModule>();
        application.Initialize();
        return application.ServiceProvider;
    }

    private static T Options<T>(IServiceProvider services) where T : class => services.GetRequiredService<IOptions<T>>().Value;

    [Fact]
    public void Module_registers_its_texts_and_maps_error_codes_to_them()
    {
        var services = Start();
        Assert.Equal(typeof(StaffManagementResource), Options<AbpExceptionLocalizationOptions>(services).CodeNamespaces["StaffManagement"]);

        var resource = Options<AbpLocalizationOptions>(services).Resources[typeof(StaffManagementResource)];
        Assert.Equal("en", resource.DefaultCultureName);
        Assert.Equal([typeof(AbpValidationResource)], resource.BaseTypes);
        var path = Assert.Single(resource.VirtualJsonPaths);
        var file = Assert.Single(Options<AbpVirtualFileSystemOptions>(services).FileSets.SelectMany(fileSet => fileSet.GetDirectoryContents(path)));
        Assert.Equal("en.json", file.Name);
        using var json = JsonDocument.Parse(file.CreateReadStream());
        Assert.Equal("en", json.RootElement.GetProperty("culture").GetString());
    }

    [Fact]
    public void FileInfoModel_requires_a_name_and_a_token()
    {
        var results = new List<ValidationResult>();
        var empty = new FileInfoModel();
        Assert.False(Validator.TryValidateObject(empty, new ValidationContext(empty), results));
        Assert.Equal(["FileName", "FileToken"], results.SelectMany(r => r.MemberNames).Order());

        var model = new FileInfoModel("a.png", ".png");
        Assert.True(Validator.TryValidateObject(model, new ValidationContext(model), results));
        Assert.Matches("^[0-9a-f]{32}$", model.FileToken);
        Assert.NotEqual(model.FileToken, new FileInfoModel("a.png", ".png").FileToken);
    }
}
