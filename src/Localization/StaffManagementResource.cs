/*
 * Empty marker type that names the StaffManagement localization resource.
 */
using Volo.Abp.Localization;

namespace Zalvotia.Ics.StaffManagement.Localization;

[LocalizationResourceName("StaffManagement")]
public class StaffManagementResource
{
}
