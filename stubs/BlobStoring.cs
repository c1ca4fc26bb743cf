// Stand-in for Volo.Abp.BlobStoring and .BlobStoring.FileSystem: a container keeps each blob as the file
// <the default container's BasePath>/<its BlobContainerName>/<blob name>.
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.BlobStoring.FileSystem;
using Volo.Abp.Modularity;

namespace Volo.Abp.BlobStoring
{
    public class BlobContainerNameAttribute(string name) : Attribute
    {
        public string Name => name;
    }

    public class AbpBlobStoringModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context) =>
            context.Services.AddTransient(typeof(IBlobContainer<>), typeof(BlobContainer<>));
    }

    public interface IBlobContainer<TContainer>
    {
        Task SaveAsync(string name, byte[] bytes);
    }

    public class BlobContainer<TContainer>(IOptions<AbpBlobStoringOptions> options) : IBlobContainer<TContainer>
    {
        public Task SaveAsync(string name, byte[] bytes)
        {
            // ABP's file-system provider puts a host or tenant folder between BasePath and the
            // container name; this stub does not.
            var folder = Path.Combine(options.Value.Containers.Default.FileSystem.BasePath, typeof(TContainer).GetCustomAttribute<BlobContainerNameAttribute>().Name);
            Directory.CreateDirectory(folder);
            // Overwrites an existing blob, where ABP's SaveAsync throws unless overrideExisting is
            // true.
            return File.WriteAllBytesAsync(Path.Combine(folder, name), bytes);
        }
    }

    public class AbpBlobStoringOptions
    {
        public BlobContainerConfigurations Containers { get; } = new();
    }

    public class BlobContainerConfigurations
    {
        public BlobContainerConfiguration Default { get; } = new();

        public void ConfigureDefault(Action<BlobContainerConfiguration> configure) => configure(Default);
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
        public static void UseFileSystem(this BlobContainerConfiguration container, Action<FileSystemBlobProviderConfiguration> configure) =>
            configure(container.FileSystem = new());
    }
}
