namespace IxtaVel.Common
{
    /// <summary>
    /// Field keys of the report requests: each field goes as "key=value" with the number of its
    /// member as key.
    /// </summary>
    public enum ColumnEnum
    {
        nUserId = 101,
        nGroupId = 102,
        cManagerVersion = 103,
        nProductId = 104,
        nSITemplateID = 105,
        dRangeFromDate = 106,
        dRangeUptoDate = 107,
        nStatus = 108,
        sBankId = 109,
        nRecordsCount = 110,
        cIsReqFromPG = 111,
        nAllocFromProductCode = 112,
        nAllocToProductCode = 113,
        sOtps = 114,
        nAllocProductSelect = 115,
        nAllocTransactionStatus = 116,
        sRedeptionStatus = 117
    }
}
