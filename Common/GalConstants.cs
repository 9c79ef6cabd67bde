namespace IxtaVel.Common
{
    /// <summary>
    /// Field keys of the requests that go to the gateway (GAL) through the PG service.
    /// </summary>
    public static class GalConstants
    {
        public enum enumExchangeInfo
        {
            GAL_EXCHANGE_SEGMENT_CLIENT_ID = 1,
            GAL_EXCHANGE_SEGMENT_GROUP_ID = 2,
            GAL_EXCHANGE_SEGMENT_MGR_VERSION = 3,
            GAL_EXCHANGE_SEGMENT_SI_TEMPLATE_ID = 4,
            GAL_EXCHANGE_SEGMENT_ENABLED_FOR_ODIN = 5,
            GAL_EXCHANGE_SEGMENT_ENABLED_FOR_THOUGH_ODIN = 6,
            GAL_EXCHANGE_SEGMENT_PRODUCT_ID = 7,
            GAL_WITHDRAW_FIELD_PAYOUT_LATERAL_EXCHANGE_PRODUCT_TYPE = 8,
            GAL_CANCEL_STR_COMMAND = 9
        }
    }
}
