/*
 * Starts StaffManagementDomainSharedModule in a fresh ABP application for each test, since xUnit
 * makes a new instance per test, and checks its localization resource with the embedded en.json,
 * its error-code namespace, where the temp and local blob containers write, and FileInfoModel's
 * validation and token.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Nodes;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp;
using Volo.Abp.BlobStoring;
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
    private readonly IAbpApplicationWithInternalServiceProvider _application = AbpApplicationFactory.Create<StaffManagementDomainSharedModule>();

    /// <summary>
    /// Initialize builds the ServiceProvider that Get reads, so no service can be resolved before
    /// the constructor has run.
    /// </summary>
    public StaffManagementDomainSharedTests() => _application.Initialize();

    private T Get<T>() => _application.ServiceProvider.GetRequiredService<T>();

    [Fact]
    public void Module_registers_its_texts_and_maps_error_codes_to_them()
    {
        Assert.Equal(typeof(StaffManagementResource), Get<IOptions<AbpExceptionLocalizationOptions>>().Value.CodeNamespaces["StaffManagement"]);

        var resource = Get<IOptions<AbpLocalizationOptions>>().Value.Resources[typeof(StaffManagementResource)];
        Assert.Equal("en", resource.DefaultCultureName);
        Assert.Equal([typeof(AbpValidationResource)], resource.BaseTypes);
        var fileSets = Get<IOptions<AbpVirtualFileSystemOptions>>().Value.FileSets;
        // The resource has a single JSON path, and across every embedded file set that folder must
        // hold exactly one file, so a second culture file there would fail this test.
        var file = Assert.Single(fileSets.SelectMany(fileSet => fileSet.GetDirectoryContents(resource.VirtualJsonPaths.Single())));
        Assert.Equal("en.json", file.Name);
        Assert.Equal("en", JsonNode.Parse(file.CreateReadStream())["culture"].ToString());
    }

    [Fact]
    public async Task Containers_keep_blobs_as_files_under_uploadfiles()
    {
        // A fresh name keeps files left on disk by earlier runs from satisfying the checks below.
        var name = Guid.NewGuid().ToString();
        await Get<IBlobContainer<TempFileSystemBlobContainer>>().SaveAsync(name, [1]);
        await Get<IBlobContainer<LocalFileSystemBlobContainer>>().SaveAsync(name, [2]);
        // AppContext.BaseDirectory already ends with a separator; these paths expect BasePath to
        // be uploadfiles inside it and the two containers to be named temp and local.
        Assert.Equal([1], File.ReadAllBytes($"{AppContext.BaseDirectory}uploadfiles/temp/{name}"));
        Assert.Equal([2], File.ReadAllBytes($"{AppContext.BaseDirectory}uploadfiles/local/{name}"));
    }

    [Fact]
    public void FileInfoModel_requires_a_name_and_a_token()
    {
        var results = new List<ValidationResult>();
        var empty = new FileInfoModel();
        Assert.False(Validator.TryValidateObject(empty, new ValidationContext(empty), results));
        // Order makes the check independent of the order in which the two failures are reported.
        Assert.Equal(["FileName", "FileToken"], results.SelectMany(r => r.MemberNames).Order());

        var model = new FileInfoModel("a.png", ".png");
        // results still holds the two earlier failures; only the return value is checked here.
        Assert.True(Validator.TryValidateObject(model, new ValidationContext(model), results));
        // The token is 32 lowercase hex characters, and each construction makes a new one, as the
        // next line checks.
        Assert.Matches("^[0-9a-f]{32}$", model.FileToken);
        Assert.NotEqual(model.FileToken, new FileInfoModel("a.png", ".png").FileToken);
    }
}
