/*
 * Describes a stored file by name, type, length and token, and declares two empty marker classes
 * that name the temp and local blob containers. The constructors that take a name always generate
 * a new token, while the parameterless one leaves it unset.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.BlobStoring;

namespace Zalvotia.Ics.StaffManagement.FileManage;

public class FileInfoModel
{
    [Required]
    public string FileName { get; set; }

    public long FileLength { get; set; }

    public string FileType { get; set; }

    [Required]
    public string FileToken { get; set; }

    public FileInfoModel()
    {
    }

    public FileInfoModel(string fileName, string fileType)
    {
        FileName = fileName;
        FileType = fileType;
        // Format N yields 32 hex digits with no hyphens.
        FileToken = Guid.NewGuid().ToString("N");
    }

    public FileInfoModel(string fileName, string fileType, long fileLength)
    {
        FileName = fileName;
        FileType = fileType;
        FileLength = fileLength;
        FileToken = Guid.NewGuid().ToString("N");
    }
}

/// <summary>
///     存放临时文件的容器
/// </summary>
[BlobContainerName("temp")]
public class TempFileSystemBlobContainer
{
}

/// <summary>
///     本地文件
/// </summary>
[BlobContainerName("local")]
public class LocalFileSystemBlobContainer
{
}
