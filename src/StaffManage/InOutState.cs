namespace Zalvotia.Ics.StaffManagement.StaffManage;

public enum InOutState
{
    /// <summary>
    ///     进
    /// </summary>
    In,

    /// <summary>
    ///     出
    /// </summary>
    Out
}

public enum AuditState
{
    /// <summary>
    /// Default value, since it is first and equals zero.
    /// </summary>
    No,

    /// <summary>
    ///     待审核
    /// </summary>
    Waiting,

    /// <summary>
    ///     成功
    /// </summary>
    Complete
}
