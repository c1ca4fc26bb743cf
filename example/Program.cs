/*
 * Starts the domain-shared module in an ABP application, then saves each file named on the command
 * line into the temp blob container under a new FileInfoModel token and prints its name, length
 * and token.
 */
#:project ../src/Zalvotia.Ics.StaffManagement.Domain.Shared.csproj
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.BlobStoring;
using Zalvotia.Ics.StaffManagement;
using Zalvotia.Ics.StaffManagement.FileManage;

using var application = AbpApplicationFactory.Create<StaffManagementDomainSharedModule>();
application.Initialize();
var container = application.ServiceProvider.GetRequiredService<IBlobContainer<TempFileSystemBlobContainer>>();
foreach (var path in args)
{
    var bytes = File.ReadAllBytes(path);
    var file = new FileInfoModel(Path.GetFileName(path), Path.GetExtension(path), bytes.Length);
    await container.SaveAsync(file.FileToken, bytes);
    Console.WriteLine($"{file.FileName} {file.FileLength} {file.FileToken}");
}
