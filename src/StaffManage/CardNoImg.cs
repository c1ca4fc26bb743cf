/*
 * Holds one image's file information together with an IsAbove flag.
 */
using Zalvotia.Ics.StaffManagement.FileManage;

namespace Zalvotia.Ics.StaffManagement.StaffManage;

public class CardNoImg
{
    public bool IsAbove { get; set; }
    public FileInfoModel FileInfoModel { get; set; }
}
