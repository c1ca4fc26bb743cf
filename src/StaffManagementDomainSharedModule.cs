/*
 * ABP module that registers this assembly's embedded files and adds the StaffManagement
 * localization resource. It also maps that resource's exception codes and points the default blob
 * container setup at a local upload folder.
 */
using System.IO;
using System.Reflection;
using Zalvotia.Ics.StaffManagement.Localization;
using Volo.Abp.BlobStoring;
using Volo.Abp.BlobStoring.FileSystem;
using Volo.Abp.Localization;
using Volo.Abp.Localization.ExceptionHandling;
using Volo.Abp.Modularity;
using Volo.Abp.Validation;
using Volo.Abp.Validation.Localization;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.StaffManagement;

[DependsOn(typeof(AbpValidationModule))]
[DependsOn(typeof(AbpBlobStoringModule))]
[DependsOn(typeof(AbpBlobStoringFileSystemModule))]
public class StaffManagementDomainSharedModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            options.FileSets.AddEmbedded<StaffManagementDomainSharedModule>();
        });

        Configure<AbpLocalizationOptions>(options =>
        {
            // English is the default culture, texts come from JSON under the embedded virtual
            // path, and validation messages are inherited.
            options.Resources
                .Add<StaffManagementResource>("en")
                .AddBaseTypes(typeof(AbpValidationResource))
                .AddVirtualJson("/Localization/StaffManagement");
        });

        Configure<AbpExceptionLocalizationOptions>(options =>
        {
            // Exception codes in the StaffManagement namespace are localized through this
            // resource.
            options.MapCodeNamespace("StaffManagement", typeof(StaffManagementResource));
        });

        Configure<AbpBlobStoringOptions>(options =>
        {
            // Containers with no configuration of their own store blobs as files under this one
            // base path.
            options.Containers.ConfigureDefault(container => { container.UseFileSystem(fileSystem => { fileSystem.BasePath = GetFileBlobContainerBasePath(); }); });
        });
    }

    private static string GetFileBlobContainerBasePath()
    {
        var assemblyPath = Assembly.GetExecutingAssembly().Location;
        // Resolves to an uploadfiles folder beside the assembly. If no directory is found, the
        // relative path uploadfiles is used.
        return Path.Combine(Path.GetDirectoryName(assemblyPath) ?? string.Empty, "uploadfiles");
    }
}
