using System.ComponentModel.DataAnnotations;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp;
using Volo.Abp.Localization.ExceptionHandling;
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

    [Fact]
    public void Module_maps_error_codes_to_its_texts()
    {
        var services = Start();
        var exceptionOptions = services.GetRequiredService<IOptions<AbpExceptionLocalizationOptions>>().Value;
        Assert.Equal(typeof(StaffManagementResource), exceptionOptions.CodeNamespaces["StaffManagement"]);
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
