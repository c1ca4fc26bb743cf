// Stand-in for Volo.Abp.BlobStoring and Volo.Abp.BlobStoring.FileSystem: options that keep the default
// container's file system configuration.
using Volo.Abp.BlobStoring.FileSystem;
using Volo.Abp.Modularity;

namespace Volo.Abp.BlobStoring
{
    public class BlobContainerNameAttribute(string name) : Attribute
    {
        public string Name { get; } = name;
    }

    public class AbpBlobStoringModule : AbpModule;

    public class AbpBlobStoringOptions
    {
        public BlobContainerConfigurations Containers { get; } = new();
    }

    public class BlobContainerConfigurations
    {
        public BlobContainerConfiguration Default { get; } = new();

        public void ConfigureDefault(Action<BlobContainerConfiguration> configureAction) => configureAction(Default);
    }

    public class BlobContainerConfiguration
    {
        public FileSystemBlobProviderConfiguration FileSystem { get; set; }
    }
}

namespace Volo.Abp.BlobStoring.FileSystem
{
    public class AbpBlobStoringFileSystemModule : AbpModule;

    public class FileSystemBlobProviderConfiguration
    {
        public string BasePath { get; set; }
    }

    public static class BlobContainerConfigurationExtensions
    {
        public static void UseFileSystem(this BlobContainerConfiguration containerConfiguration, Action<FileSystemBlobProviderConfiguration> fileSystemConfigureAction) =>
            fileSystemConfigureAction(containerConfiguration.FileSystem = new());
    }
}
