/*
 * Converts raw order, trade and market-data fields into display text, and builds pipe-delimited
 * request strings from the logged-in user's data. GetConvertedObject is the main entry point and
 * picks a conversion for each field. For scaled prices it calls GetFormattedPrice, which divides
 * through ConvertToRe and formats through GetPriceFormatter and FormatNumber. For exchange,
 * validity and product lookups it first converts the mapped segment id with
 * ConvertFromMappedSegmentIdToNormal. The request builders read the shared User data, and many
 * helpers fall back to "0.00" or blank text when conversion fails.
 */
using System;
using System.Text;
using IxtaVel.Common;

namespace IxtaVel.PG
{
    /// <summary>
    /// Holds no state of its own; the only shared data read here comes from User, ConfigManager,
    /// Constants and GalConstants.
    /// </summary>
    public static class PGMethods
    {
        /// <summary>
        /// Two-decimal pattern that serves both as a format string and as the text returned for
        /// zero, empty or failed prices.
        /// </summary>
        public const string strZero = "0.00";

        /// <summary>
        /// Turns one raw field value into its display form. When isConvertibleToInt is true the
        /// switch keys on intItemID, otherwise on the caption in strItemID. intMktSegID is a mapped
        /// segment id: it goes straight to the price helpers, and is converted with
        /// ConvertFromMappedSegmentIdToNormal before exchange, validity and product lookups. Nearly
        /// every case calls value.ToString, so a null value throws, and numeric parses throw on
        /// non-numeric text because nothing here catches them.
        /// </summary>
        public static object GetConvertedObject(bool isConvertibleToInt, bool ToBeDividedByDecimalLocator, int intItemID, string strItemID, string strInstrumentID, int intMktSegID, object value, string validity, string PriceNum, string PriceDen, string strLegIndicator, string DecimalLocator = "0")
        {
            object convertedValue = null;
            int result = 0;
            // Only one identifier is used per call: intItemID in this branch, strItemID in the
            // else branch.
            if (isConvertibleToInt)
            {

                switch (intItemID)
                {
                    // The value holds a mapped segment id and is converted twice. For example
                    // "2048" parses to 2048, maps to normal id 13, and GetExchangeName returns
                    // "NSECDS". Text that does not parse is returned unchanged. The out argument
                    // overwrites the intMktSegID parameter, which no later line in this case
                    // reads.
                    case 1://Market Segment
                        //consider the mapped segment id and convert it to nomral segment ids
                        bool chk = int.TryParse(value.ToString(), out intMktSegID);
                        //if conversion is succussful then get Exchange name
                        if (chk)
                            convertedValue = GetExchangeName(ConvertFromMappedSegmentIdToNormal(intMktSegID));
                        else
                            convertedValue = value;
                        break;
                    case 43:     //Instrument Name
                        strInstrumentID = value.ToString().Trim();
                        // A blank or "&nbsp;" name is shown as "EQUITIES", and so are names on
                        // mapped segments 512 and 8192, whatever the raw name is.
                        if (value.ToString().Trim() == "" || value.ToString().Trim() == "&nbsp;" || intMktSegID == 512 || intMktSegID == 8192)
                            convertedValue = "EQUITIES";
                        else
                            convertedValue = value.ToString().Trim();
                        break;
                    case 11:     //Buy Sell Indicator
                        // Only the exact string "1" gives "B"; every other value, including empty
                        // text, gives "S".
                        if (value.ToString() == "1")
                            convertedValue = "B";
                        else
                            convertedValue = "S";
                        break;
                    // These price fields share three paths: scaled integers divided by the
                    // locator; unscaled stop, entry and exit prices, which honour DecimalLocator
                    // and a ratio on segment 16384; and other unscaled prices, which use the
                    // segment's default pattern.
                    case 3:      //Price
                    case 6:       //LastTradePrice  
                    case 14:      //High
                    case 15:      //Low
                    case 75:      //Open Price/Day Open Price
                    case 76:      //Close Price
                    case 77:      //Average Price
                    case 78:      //Average Trade Price
                    case 80:      //Opening Price
                    case 994:     //StopPrice
                    case 996:     //Entry Price
                    case 997:     //Exit Price
                        double dblConvValue = 0;
                        // GetFormattedPrice divides the raw integer and groups its digits. The
                        // result is parsed back to a double and rewritten with GetPriceFormatter's
                        // pattern, so the output has that pattern's fixed decimals. For example
                        // "1234500" on segment 1024 with locator "0" is divided by 10000 to 123.45
                        // and shown as "123.4500".
                        if (ToBeDividedByDecimalLocator)
                        {
                            dblConvValue = System.Convert.ToDouble(GetFormattedPrice(value.ToString(), intMktSegID, DecimalLocator));
                            convertedValue = string.Format("{0:" + GetPriceFormatter(DecimalLocator, intMktSegID) + "}", dblConvValue);
                        }
                        else
                        {
                            // On segment 16384 the value is divided by PriceNum/PriceDen. Value
                            // 500 with PriceNum "10" and PriceDen "1" becomes 50. Because this is
                            // double arithmetic, a PriceNum of "0" gives infinity rather than an
                            // exception.
                            if (intItemID == 997 || intItemID == 996 || intItemID == 994)
                            {
                                if (intMktSegID == 16384)
                                    dblConvValue = System.Convert.ToDouble(value) / (System.Convert.ToDouble(PriceNum) / System.Convert.ToDouble(PriceDen));
                                else
                                    dblConvValue = System.Convert.ToDouble(value);

                                convertedValue = string.Format("{0:" + GetPriceFormatter(DecimalLocator, intMktSegID) + "}", dblConvValue);
                            }
                            else
                            {
                                // Unscaled ordinary prices are parsed as given and only receive
                                // the segment default decimals from locator "0", e.g. 12.5 on
                                // segment 1024 becomes "12.5000".
                                dblConvValue = System.Convert.ToDouble(value);
                                convertedValue = string.Format("{0:" + GetPriceFormatter("0", intMktSegID) + "}", dblConvValue);
                            }
                        }
                        break;
                    case 993:     //NotionalPrice
                    case 995:     //NetPrice
                    case 998:     //AvgPrice
                        // These three prices are neither scaled nor formatted per segment; any
                        // numeric value gets two decimals, so 7.5 becomes "7.50".
                        convertedValue = System.Convert.ToDouble(value).ToString(PGMethods.strZero);
                        break;
                    case 18:      //Seat Number
                        // A seat number of "0" becomes blank text; any other value passes through
                        // untrimmed.
                        if (value.ToString() == "0")
                        {
                            convertedValue = string.Empty;
                        }
                        else
                        {
                            convertedValue = value.ToString();
                        }

                        break;
                    case 33:      //Contract Date
                        // The date is shown uppercased only when it is non-blank, not "&nbsp;",
                        // and not the fixed placeholder date (compared with spaces removed), and
                        // the mapped segment is not 256, 512 or 8192. Every other case yields
                        // "NA".
                        if (value.ToString() != "&nbsp;" && value.ToString().Replace(" ", "").ToUpper() != "01JAN2020" && value.ToString() != "" && intMktSegID != 256 && intMktSegID != 512 && intMktSegID != 8192)
                            convertedValue = value.ToString().ToUpper();
                        else
                            convertedValue = "NA";
                        break;
                    case 34:      //Strike Price
                        // The raw "NA" marker is not parsed. Currency options (instrument
                        // "OPTCUR") on mapped segments 1024, 2048 and 268435456 get four decimals,
                        // other strikes get two, and a result of zero or less is shown as "NA".
                        if (value.ToString() != "NA")
                        {
                            double dblVal = 0;
                            if ((intMktSegID == 1024 || intMktSegID == 2048 ||
                                intMktSegID == 268435456) && strInstrumentID.Trim() == "OPTCUR")
                            {

                                // Scaled currency strikes are divided by 10000 on segment 1024 and
                                // by 10000000 on 2048 and 268435456, so "1234500" on 1024 gives
                                // "123.4500". Unscaled strikes on 1024 are multiplied by 100 and
                                // then divided by 10000, a net division by 100. On the other two
                                // segments they are used as given.
                                if (ToBeDividedByDecimalLocator)
                                    if (intMktSegID == 1024)
                                        dblVal = System.Convert.ToDouble(value.ToString().Trim()) / 10000;
                                    else
                                        dblVal = System.Convert.ToDouble(value.ToString().Trim()) / 10000000;
                                else
                                {
                                    if (intMktSegID == 1024)
                                        dblVal = System.Convert.ToDouble(value.ToString().Trim()) * 100 / 10000;
                                    else
                                        dblVal = System.Convert.ToDouble(value.ToString().Trim());
                                }
                                if (dblVal <= 0)
                                    convertedValue = "NA";
                                else
                                    convertedValue =
                                     dblVal.ToString("0.0000");
                            }
                            else
                            {
                                // All other strikes are divided by 100 when scaled, so "250000"
                                // becomes "2500.00".
                                if (ToBeDividedByDecimalLocator)
                                    dblVal = System.Convert.ToDouble(value.ToString().Trim()) / 100;
                                else
                                    dblVal = System.Convert.ToDouble(value.ToString().Trim());
                                if (dblVal <= 0)
                                    convertedValue = "NA";
                                else
                                    convertedValue = dblVal.ToString("0.00");
                            }


                        }
                        break;
                    case 35:      //Option Type
                        // Blank text and the "XX" marker become "NA"; other option types are
                        // uppercased but not trimmed.
                        if (value.ToString().Trim() == "" || value.ToString().Trim() == "XX")
                            convertedValue = "NA";
                        else
                            convertedValue = value.ToString().ToUpper();
                        break;

                    case 72:      //Order Type
                        // The value must parse as an integer. It is mapped by GetOrderType(int,
                        // int), which receives the mapped segment id unchanged.
                        convertedValue = GetOrderType(System.Convert.ToInt32(value), intMktSegID);
                        break;
                    case 71:      //Order Entry Time
                    case 254:     //Tansaction time
                        // The value is a count of seconds from the 1980 start point used by
                        // FormatDate, rendered as a 24-hour time, so 3661 gives "01:01:01". Zero
                        // means no time and yields blank text.
                        if (System.Convert.ToDouble(value.ToString()) != 0)
                        {
                            convertedValue = FormatDate(System.Convert.ToDouble(value.ToString().Trim()), "HH:mm:ss");
                        }
                        else
                            convertedValue = string.Empty;
                        break;
                    case 368:     //Product Type
                        // The product code is looked up against the normal segment id and the
                        // logged-in user's manager version. The empty response type means no "
                        // ProductType" suffix is added.
                        convertedValue = PGMethods.GetProductType(value.ToString(), ConvertFromMappedSegmentIdToNormal(intMktSegID), Common.User.ManagerVersion, "");
                        break;
                    case 20:      //Order Status
                        // GetOrderStatus appends a space, and one of its labels starts with one,
                        // so the result is trimmed here.
                        convertedValue = GetOrderStatus(value.ToString()).Trim();
                        break;
                    case 905:     //Msg sequence No
                        convertedValue = value.ToString();
                        break;
                    case 901:     //OrderNo
                        convertedValue = value.ToString();
                        break;
                    case 32:      //Expiry Date
                        // Only "XX" and blank text become "NA"; other expiry values are returned
                        // untrimmed.
                        if (value.ToString().Trim() == "XX" || value.ToString().Trim() == "")
                            convertedValue = "NA";
                        else
                            convertedValue = value.ToString();
                        break;

                    case 21:      //Validity
                        // Here value is the good-till date and validity carries the validity code.
                        // The date is shown only when it is non-zero and the code, looked up for
                        // the normal segment, reads "GTD". For example code "2" on normal exchange
                        // 1 reads "GTD", while "1" (DAY) blanks the date.
                        string strValidityDesc = PGMethods.GetValdDesc(ConvertFromMappedSegmentIdToNormal(intMktSegID), System.Convert.ToInt32(validity));
                        if (System.Convert.ToDouble(value.ToString()) == 0 || strValidityDesc != "GTD")
                            convertedValue = string.Empty;
                        else
                            convertedValue = value.ToString();
                        break;
                    case 5040:    //Order Type
                        // Numeric codes 0 to 3 map to blank, "PO-LMT", "PO-MKT" and "SPO-LMT". The
                        // "Misc" caption below uses the same table.
                        if (System.Convert.ToDouble(value.ToString()) == 0)
                            convertedValue = string.Empty;
                        else if (System.Convert.ToDouble(value.ToString()) == 1)
                            convertedValue = "PO-LMT";
                        else if (System.Convert.ToDouble(value.ToString()) == 2)
                            convertedValue = "PO-MKT";
                        else if (System.Convert.ToDouble(value.ToString()) == 3)
                            convertedValue = "SPO-LMT";
                        break;
                    case 16:      //ExchangeOrderValidity 
                        // Unlike case 21, the value itself is the validity code. It is parsed as
                        // an integer and looked up for the normal segment, and an unknown code
                        // gives blank text.
                        strValidityDesc = PGMethods.GetValdDesc(ConvertFromMappedSegmentIdToNormal(intMktSegID), System.Convert.ToInt32(value));
                        convertedValue = strValidityDesc;
                        break;

                    case 13:      //Sub Market Segment Id
                        // On mapped segment 16384 the sub-segment is reported as "0", whatever the
                        // value.
                        if (intMktSegID == 16384)
                            convertedValue = "0";
                        else
                            convertedValue = value.ToString().Trim();
                        break;
                    case 424:     //Last Trade Quantity
                        // Leg indicator "3" with a non-empty value blanks the quantity. Case 475
                        // applies the opposite test, so in one row only one of the two last-trade
                        // fields shows text.
                        if (strLegIndicator == "3" && value.ToString().Length > 0)
                            convertedValue = string.Empty;
                        else
                            convertedValue = value.ToString().Trim();
                        break;
                    case 475:     //Last Trade Price
                        double dblCalValue = 0;
                        // Only leg "3" rows show this price. It is scaled through
                        // GetFormattedPrice with locator "0" and reformatted with the segment
                        // default pattern; all other rows get blank text.
                        if (strLegIndicator == "3" && value.ToString().Length > 0)
                        {
                            dblCalValue = System.Convert.ToDouble(GetFormattedPrice(value.ToString(), intMktSegID, "0"));
                            convertedValue = string.Format("{0:" + GetPriceFormatter("0", intMktSegID) + "}", dblCalValue);
                        }
                        else
                            convertedValue = string.Empty;
                        break;
                    default:
                        convertedValue = value.ToString().Trim();
                        break;
                }
            }
            else
            {
                // Captions that are not listed are passed through trimmed.
                switch (strItemID)
                {
                    case "High":
                    case "Low":
                    case "Open"://Open Price
                    case "Close"://Close Price
                    case "ATP"://Average Trade Price
                        // These five captions split into scaled and unscaled paths like the
                        // numeric price cases, but always with locator "0", so the segment's
                        // default divisor and decimals apply.
                        if (ToBeDividedByDecimalLocator)
                        {
                            double dblTmpValue = System.Convert.ToDouble(GetFormattedPrice(value.ToString(), intMktSegID, "0"));
                            convertedValue = string.Format("{0:" + GetPriceFormatter("0", intMktSegID) + "}", dblTmpValue);
                        }
                        else
                        {
                            double dblCalValue = System.Convert.ToDouble(value);
                            convertedValue = string.Format("{0:" + GetPriceFormatter("0", intMktSegID) + "}", dblCalValue);

                        }
                        break;
                    case "Date & Time":
                        convertedValue = value.ToString();
                        break;
                    case "Misc":    //Misc(Order Type)
                        // Empty text is skipped; otherwise the same 0 to 3 table as item 5040
                        // applies.
                        if (value.ToString().Length > 0)
                        {
                            if (System.Convert.ToDouble(value.ToString()) == 0)
                                convertedValue = string.Empty;
                            else if (System.Convert.ToDouble(value.ToString()) == 1)
                                convertedValue = "PO-LMT";
                            else if (System.Convert.ToDouble(value.ToString()) == 2)
                                convertedValue = "PO-MKT";
                            else if (System.Convert.ToDouble(value.ToString()) == 3)
                                convertedValue = "SPO-LMT";
                        }
                        break;
                    case "Price":
                        // Only segment id 13 is reformatted. GetPriceFormatter turns locator "0"
                        // into four decimals there, so "12.5" becomes "12.5000". Other segments
                        // get the text trimmed and unparsed.
                        if (intMktSegID == 13)
                        {
                            convertedValue = string.Format("{0:" + GetPriceFormatter("0", intMktSegID) + "}", System.Convert.ToDouble(value.ToString()));
                        }
                        else
                        {
                            convertedValue = value.ToString().Trim();
                        }
                        break;
                    default:
                        convertedValue = value.ToString().Trim();
                        break;
                }
            }
            return convertedValue;
        }

        /// <summary>
        /// Divides by 100 and shows two decimals, so "12345" gives "123.45". Null, empty or
        /// unparsable text gives "0.00".
        /// </summary>
        public static string ConvertToRe(string strPrice)
        {
            try
            {
                if (string.IsNullOrEmpty(strPrice)) return strZero;
                return (System.Convert.ToDouble(strPrice) / 100).ToString("#0.00");
            }
            catch
            {
                return strZero;
            }
        }

        /// <summary>
        /// Divides a raw integer price by the divisor that fits the segment, then formats it with
        /// GetPriceFormatter's decimals. A "0" locator means the segment default: 10000 for the
        /// first group (100 for segment 16), 10000000 for the second and 100 for the third.
        /// Segments outside those groups are forced to 100 whatever locator is passed. Any failure,
        /// including a null locator, returns "0.00".
        /// </summary>
        public static string ConvertToRe(string strPrice, int intMktSegId, string strDecimalLoc)
        {
            try
            {
                if (string.IsNullOrEmpty(strPrice)) return strZero;

                string retPrice = strZero;
                if (intMktSegId == 1024 || intMktSegId == 1025
                    || intMktSegId == 11 || intMktSegId == 268435456
                    || intMktSegId == 268435457 || intMktSegId == 16)
                {
                    // Segment 16 is checked first so that its "0" becomes "100" before the next
                    // line would make it "10000". Segments 268435456 and 268435457 appear in this
                    // group and in the next; this group wins.
                    if (intMktSegId == 16 && strDecimalLoc.Trim() == "0")
                        strDecimalLoc = "100";
                    if (strDecimalLoc.Trim() == "0")
                        strDecimalLoc = "10000";
                }
                else
                {
                    // Segments in this group that pass a non-"0" locator keep it, so "100" on
                    // segment 2048 divides by 100.
                    if (intMktSegId == 2048 || intMktSegId == 2049 ||
                        intMktSegId == 13 || intMktSegId == 14
                        || intMktSegId == 268435456 || intMktSegId == 268435457
                        || intMktSegId == 38 || intMktSegId == 39)
                    {
                        if (strDecimalLoc.Trim() == "0")
                            strDecimalLoc = "10000000";
                    }
                    else
                    {
                        if (intMktSegId == 262144 || intMktSegId == 262145
                            || intMktSegId == 25 || intMktSegId == 26)
                        {
                            if (strDecimalLoc.Trim() == "0")
                                strDecimalLoc = "100";
                        }
                        else
                        {
                            // Every segment reaching this branch uses 100, even when a different
                            // locator was supplied.
                            strDecimalLoc = "100";
                        }
                    }
                }

                string strPriceFormatter = GetPriceFormatter(strDecimalLoc, intMktSegId);
                // Only the listed segments divide by the chosen locator; the rest, including 16,
                // 38 and 39, divide by 100. The formatter still reflects the locator, e.g. segment
                // 2049 with "0" uses 10000000, so "150000000" becomes "15.0000".
                if ((intMktSegId == 11) || (intMktSegId == 12)
                     || (intMktSegId == 13) || (intMktSegId == 14)
                     || (intMktSegId == 1024) || (intMktSegId == 1025)
                     || (intMktSegId == 2048) || (intMktSegId == 2049)
                     || (intMktSegId == 268435456) || (intMktSegId == 268435457)
                     || (intMktSegId == 262144) || (intMktSegId == 262145)
                     || (intMktSegId == 25) || (intMktSegId == 26))
                    retPrice = (System.Convert.ToDouble(strPrice) / Convert.ToDouble(strDecimalLoc)).ToString(strPriceFormatter);
                else
                    retPrice = (System.Convert.ToDouble(strPrice) / 100).ToString(strPriceFormatter);

                return retPrice;
            }
            catch
            {
                return strZero;
            }
        }

        /// <summary>
        /// Picks a numeric format pattern from the locator. "100" gives two decimals and "10000" or
        /// "10000000" gives four; for segments 262144 and 262145, "1000" gives three. A "0" locator
        /// is first replaced by the segment default. Any other locator, an unlisted segment or a
        /// failure gives "0.00".
        /// </summary>
        public static string GetPriceFormatter(string strDecimalLocator, int intMktSegId)
        {
            try
            {
                if ((intMktSegId == 1024) || (intMktSegId == 1025)
                    || (intMktSegId == 11) || (intMktSegId == 12)
                     || (intMktSegId == 13) || (intMktSegId == 14)
                     || (intMktSegId == 2048) || (intMktSegId == 2049)
                     || (intMktSegId == 268435456) || (intMktSegId == 268435457)
                     || (intMktSegId == 16))
                {
                    // Order matters: segment 16's "0" must become "100" before the next line would
                    // make it "10000".
                    if (intMktSegId == 16 && strDecimalLocator.Trim() == "0") strDecimalLocator = "100";
                    if (strDecimalLocator.Trim() == "0") strDecimalLocator = "10000";

                    if (strDecimalLocator.Equals("100")) return PGMethods.strZero;
                    else if (strDecimalLocator.Equals("10000") || strDecimalLocator.Equals("10000000")) return "0.0000";
                    return PGMethods.strZero;
                }
                else if ((intMktSegId == 262144) || (intMktSegId == 262145))
                {
                    // This group has no default substitution, so a "0" locator here gives two
                    // decimals.
                    if (strDecimalLocator.Equals("1000")) return "0.000";
                    else if (strDecimalLocator.Equals("10000")) return "0.0000";
                    return PGMethods.strZero;
                }
                else
                {
                    return PGMethods.strZero;
                }
            }
            catch
            {
                return PGMethods.strZero;
            }
        }

        /// <summary>
        /// Follows the two-argument overload's rules with one addition. For segments 2049 and 14,
        /// an instrument named "INDEX" is forced to two decimals after defaulting, whatever locator
        /// was given.
        /// </summary>
        public static string GetPriceFormatter(string strDecimalLocator, int intMktSegId, string strInstName)
        {
            try
            {
                if ((intMktSegId == 1024) || (intMktSegId == 1025)
                    || (intMktSegId == 11) || (intMktSegId == 12)
                     || (intMktSegId == 13) || (intMktSegId == 14)
                     || (intMktSegId == 2048) || (intMktSegId == 2049)
                     || (intMktSegId == 268435456) || (intMktSegId == 268435457)
                     || (intMktSegId == 16))
                {
                    if (intMktSegId == 16 && strDecimalLocator.Trim() == "0") strDecimalLocator = "100";
                    if (strDecimalLocator.Trim() == "0") strDecimalLocator = "10000";
                    if ((intMktSegId == 2049 || intMktSegId == 14)
                        && strInstName == "INDEX")
                        strDecimalLocator = "100";
                    if (strDecimalLocator.Equals("100")) return PGMethods.strZero;
                    else if (strDecimalLocator.Equals("10000") || strDecimalLocator.Equals("10000000")) return "0.0000";
                    return PGMethods.strZero;
                }
                else if ((intMktSegId == 262144) || (intMktSegId == 262145))
                {
                    if (strDecimalLocator.Equals("1000")) return "0.000";
                    else if (strDecimalLocator.Equals("10000")) return "0.0000";
                    return PGMethods.strZero;
                }
                else
                {
                    return PGMethods.strZero;
                }
            }
            catch
            {

                return PGMethods.strZero;
            }
        }

        /// <summary>
        /// Format the price according to the decimal locator of the instrument
        /// </summary>
        /// <param name="price"></param>
        /// <param name="mktSegId"></param>
        /// <param name="decimalLoc"></param>
        /// <returns></returns>
        public static string GetFormattedPrice(string price, int mktSegId, string decimalLoc)
        {
            string value = "###";
            try
            {
                // decimalOffset only sets the width passed to FormatNumber. The division, and a
                // first rounding to GetPriceFormatter's decimals, happen inside ConvertToRe.
                int decimalOffset = 2;
                // An empty locator is treated as "0", the segment-default marker understood by
                // ConvertToRe and GetPriceFormatter. A null locator throws here and is caught
                // below.
                if (decimalLoc.Length == 0)
                    decimalLoc = "0";
                if ((mktSegId == 1024) || (mktSegId == 1025) ||
                     (mktSegId == 11)
                     || (mktSegId == 2048) || (mktSegId == 2049)
                     || (mktSegId == 268435456) || (mktSegId == 268435457)
                     || (mktSegId == 16))
                {
                    // Segment 16 keeps two decimals with a "0" locator, as in GetPriceFormatter;
                    // the other segments get four with "0" or "10000".
                    if (mktSegId == 16 && decimalLoc.Trim() == "0") decimalOffset = 2;
                    else if (decimalLoc.Trim() == "0" || decimalLoc.Trim() == "10000") decimalOffset = 4;
                }
                else if ((mktSegId == 262144) || (mktSegId == 262145))
                {
                    // Segments 262144 and 262145 use three or four decimals for locators "1000"
                    // and "10000"; any other locator, including "0", gives two.
                    if (decimalLoc.Trim() == "1000") decimalOffset = 3;
                    else if (decimalLoc.Trim() == "10000") decimalOffset = 4;
                    else decimalOffset = 2;
                }
                // Worked through: "12345678" on segment 2048 with locator "0" sets offset 4,
                // ConvertToRe divides by 10000000 to "1.2346", and FormatNumber keeps "1.2346". An
                // unparsable price comes back from ConvertToRe as "0.00" and is then widened to
                // the offset, e.g. "0.0000".
                price = ConvertToRe(price, mktSegId, decimalLoc);

                // Larger values gain separators here, e.g. 1234567.89 at offset 2 becomes
                // "12,34,567.89".
                value = FormatNumber(System.Convert.ToDouble(price), decimalOffset);
            }
            catch
            {
                // Any failure, such as a null locator or a conversion error, yields "0.00".
                value = PGMethods.strZero;
            }
            return value;
        }

        /// <summary>
        /// Converts a seconds count to formatted text using the fixed 1980 start point parsed
        /// below.
        /// </summary>
        public static string FormatDate(double dblDateTimeinSeconds, string strFormatString)
        {
            string strDateTime = string.Empty;
            try
            {
                // Fractional seconds are kept. The result is uppercased, so month names or AM/PM
                // markers appear in capitals. A parse or range failure, e.g. a value too large for
                // DateTime, returns blank text.
                strDateTime = DateTime.Parse("01/01/1980 00:00:00").AddSeconds(dblDateTimeinSeconds).ToString(strFormatString).ToUpper();
            }
            catch { strDateTime = string.Empty; }

            return strDateTime;
        }

        /// <summary>
        /// Reports whether value has at most noOfDecimals characters after its first dot. "12.345"
        /// with 2 gives 6 - 2 - 1 = 3 characters, so false. Text with no dot passes. Characters are
        /// counted; the number is not parsed.
        /// </summary>
        public static bool DecDigits(string value, int noOfDecimals)
        {
            bool isNoOfDecimalsMatched = true;
            int indexofDot = value.IndexOf(".");
            if (indexofDot != -1)
            {
                indexofDot = (value.Length - indexofDot) - 1;
                if (indexofDot > noOfDecimals)
                    isNoOfDecimalsMatched = false;
            }
            return isNoOfDecimalsMatched;

        }

        /// <summary>
        /// Format the given double value with the given number of decimal points.
        /// </summary>
        /// <param name="dblMoney">Double value.</param>
        /// <param name="iDecimalCount">Number of decimal points.</param>
        /// <returns>Formatted string.</returns>
        public static string FormatNumber(double dblMoney, int iDecimalCount)
        {
            // The loop adds one "0" per decimal, so 2 decimals give "##0.00"; zero decimals keep
            // "##0".
            string strFormat = "##0";
            bool isNegative = false;
            string strValue = string.Empty;
            try
            {
                if (iDecimalCount > 0)
                {
                    strFormat += ".";

                    for (int i = 0; i < iDecimalCount; i++)
                    {
                        strFormat += "0";
                    }
                }
                // This fixed-point text is used to count integer digits. The minus sign is removed
                // so that it is not counted, and it is restored at the end.
                strValue = string.Format("{0:F" + iDecimalCount + "}", dblMoney);

                if (strValue.StartsWith("-"))
                {
                    strValue = strValue.Substring(1);
                    isNegative = true;
                }

                // iLength becomes the integer digit count: "1234567.89" has 10 characters, minus 2
                // decimals and the dot, leaving 7.
                int iLength = strValue.Length;
                if (iDecimalCount > 0)
                    iLength = (iLength - iDecimalCount - 1);

                // The last three digits form one group, and each further pair of digits needs one
                // more comma. 7 digits leave 4, which need 2 commas; 5 digits leave 2, which need
                // 1.
                if (iLength > 3)
                {
                    iLength = iLength - 3;
                    int iColCount = ((iLength % 2 == 0) ? (iLength / 2) : ((iLength / 2) + 1));
                    for (int i = 0; i < iColCount; i++)
                    {
                        // Each prefix adds an escaped literal comma and two digit places, and the
                        // leftmost "#0" absorbs any extra digits. With two prefixes, the pattern
                        // "#0\,#0\,##0.00" turns 1234567.89 into "12,34,567.89".
                        strFormat = "#0\\," + strFormat;
                    }
                }



            }
            catch
            {
                strFormat = "{0:F" + iDecimalCount + "}";
            }

            // The rounded text is parsed back and formatted with the built pattern, so the output
            // has exactly iDecimalCount decimals. For negative input, the sign removed above is
            // put back in front of the grouped digits.
            strValue = System.Convert.ToDouble(strValue).ToString(strFormat);
            if (isNegative)
                strValue = "-" + strValue;

            return strValue;
        }

        /// <summary>
        /// Converts From Mapped Segment Id To Normal
        /// </summary>
        /// <param name="iMappedSegmentId">mapped segment Id</param>
        /// <returns>returns int</returns>
        public static int ConvertFromMappedSegmentIdToNormal(int iMappedSegmentId)
        {
            try
            {
                // Translates mapped segment ids to the normal ids that GetExchangeName,
                // GetValdDesc and GetProductType expect; for example 1024 maps to 11 and 2048 to
                // 13. Note that 8 maps to 3 and 4 maps to 4. Any unlisted id falls back to 1.
                switch (iMappedSegmentId)
                {
                    case 1:
                        return 1;
                    case 2:
                        return 2;
                    case 8:
                        return 3;
                    case 4:
                        return 4;
                    case 16:
                        return 5;
                    case 32:
                        return 6;
                    case 64:
                        return 7;
                    case 128:
                        return 8;
                    case 256:
                        return 9;
                    case 257:
                        return 10;
                    case 1024:
                        return 11;
                    case 1025:
                        return 12;
                    case 512:
                        return 15;
                    case 4096:
                        return 16;
                    case 8192:
                        return 17;
                    case 16384:
                        return 18;
                    case 2048:
                        return 13;
                    case 2049:
                        return 14;
                    case 32768:
                        return 19;
                    case 32769:
                        return 20;
                    case 65536:
                        return 21;
                    case 65537:
                        return 22;
                    case 262144:
                        return 25;
                    case 262145:
                        return 26;
                    case 268435456:
                        return 38;
                    case 268435457:
                        return 39;
                    case 524288:
                        return 31;
                    case 1048576:
                        return 32;
                    default:
                        return 1;
                }
            }
            catch (Exception)
            {
                return 1;
            }
        }

        /// <summary>
        /// returns Exchange Name
        /// </summary>
        /// <param name="intMktSegId"></param>
        /// <returns></returns>
        public static string GetExchangeName(int intMktSegId)
        {
            string strExchange = string.Empty;
            // Several normal ids share one exchange name; 11, 12, 15 and 16 all give "MCXSX". An
            // id not listed gives blank text.
            switch (intMktSegId)
            {
                case 1:
                case 2:
                    strExchange = "NSE";
                    break;
                case 3:
                case 4:
                    strExchange = "BSE";
                    break;
                case 5:
                case 6:
                    strExchange = "MCX";
                    break;
                case 7:
                case 8:
                    strExchange = "NCDEX";
                    break;
                case 9:
                case 10:
                    strExchange = "NSEL";
                    break;
                case 11:
                case 12:
                case 15:
                case 16:
                    strExchange = "MCXSX";
                    break;
                case 17:
                    strExchange = "DSE";
                    break;
                case 18:
                    strExchange = "NMCE";
                    break;
                case 13:
                case 14:
                    strExchange = "NSECDS";
                    break;
                case 19:
                case 20:
                    strExchange = "UCX";
                    break;
                case 21:
                case 22:
                    strExchange = "DGCX";
                    break;
                case 25:
                case 26:
                    strExchange = "BFX";
                    break;
                case 31:
                    strExchange = "DFM";
                    break;
                case 32:
                    strExchange = "ADX";
                    break;
            }
            return strExchange;
        }

        /// <summary>
        /// Get the order Type
        /// </summary>
        /// <param name="intOrdType">ordType</param>
        /// <returns>returns order type to string</returns>
        public static string GetOrderType(int intOrdType)
        {
            string orderType = string.Empty;

            // The segment-independent form: codes 1 to 4 and 11 map to labels, and anything else
            // to blank text.
            if (intOrdType == 1) orderType = "RL";
            else if (intOrdType == 2) orderType = "RL MKT";
            else if (intOrdType == 3) orderType = "SL";
            else if (intOrdType == 4) orderType = "SL MKT";
            else if (intOrdType == 11) orderType = "CA";

            return orderType;
        }

        /// <summary>
        /// Get the Order Type 
        /// </summary>
        /// <param name="intOrdType">Order Type</param>
        /// <param name="intMktSegID">Market Segment Id</param>
        /// <returns>Returns the order Type in string</returns>
        public static string GetOrderType(int intOrdType, int intMktSegID)
        {
            string orderType = string.Empty;
            try
            {

                // Codes 1 to 4 map as in the one-argument overload. Code 11 reads "CA" only on
                // segment 1 and "RL" elsewhere, and codes 8, 9 and 10 read "RL", so auction codes
                // display as plain "RL". The next method turns "RL" back into 8 to 11 from the
                // instrument name. Unlisted codes give blank text.
                if (intOrdType == 1) orderType = "RL";
                else if (intOrdType == 2) orderType = "RL MKT";
                else if (intOrdType == 3) orderType = "SL";
                else if (intOrdType == 4) orderType = "SL MKT";
                else if (intOrdType == 11)
                {
                    if (intMktSegID == 1) orderType = "CA";
                    else orderType = "RL";

                }
                else if (intOrdType == 8
                         || intOrdType == 9
                         || intOrdType == 10
                         || intOrdType == 11)
                    orderType = "RL";
            }
            catch
            {
                orderType = string.Empty;
            }
            return orderType;
        }

        /// <summary>
        /// Reverse of the display mapping: turns an order-type label, together with price and
        /// context, into the numeric code. An unlisted label returns 0.
        /// </summary>
        public static int GetOrderType(string orderType, double dblprice, string strInstrumentName, string strProductType, string strMPMFFlag, bool bIsSpread)
        {

            int intOrdType = 0;

            switch (orderType)
            {
                case "RL":
                    // For the four auction instrument names, "RL" becomes code 8, 9, 10 or 11
                    // regardless of price.
                    if (strInstrumentName == "AUCBI" ||
                    strInstrumentName == "AUCSO" ||
                    strInstrumentName == "AUCTBI" ||
                    strInstrumentName == "AUCTSO")
                    {
                        if (strInstrumentName == "AUCBI")
                            intOrdType = 8;
                        else if (strInstrumentName == "AUCSO")
                            intOrdType = 9;
                        else if (strInstrumentName == "AUCTBI")
                            intOrdType = 10;
                        else if (strInstrumentName == "AUCTSO")
                            intOrdType = 11;
                    }
                    else
                    {
                        // Outside a spread, a zero price means a market order (2). In a spread
                        // zero is a valid limit price, so only NaN marks a market order: price 0
                        // gives 1, and NaN gives 2.
                        if (dblprice == 0 && !bIsSpread)
                            intOrdType = 2;
                        else
                        {
                            if (bIsSpread)
                            {
                                if (Double.IsNaN(dblprice))
                                    intOrdType = 2;
                                else
                                    intOrdType = 1;
                            }
                            else
                                intOrdType = 1;
                        }
                    }
                    break;
                case "SL":
                    if (!bIsSpread)
                    {
                        if (dblprice == 0)
                            intOrdType = 4;
                        else
                        {
                            // A non-zero stop-loss price still gives the market form (4) when the
                            // product is the MP product text and the MPMF flag is "1"; otherwise
                            // it gives 3. In a spread, only NaN gives 4.
                            if (strProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT && strMPMFFlag == "1")
                                intOrdType = 4;
                            else
                                intOrdType = 3;
                        }
                    }
                    else
                    {
                        if (Double.IsNaN(dblprice))
                            intOrdType = 4;
                        else
                            intOrdType = 3;
                    }
                    break;
                // "CA" maps to 11 whatever the price or instrument.
                case "CA":
                    intOrdType = 11;
                    break;
            }
            return intOrdType;
        }

        /// <summary>
        /// Get the validaity desc
        /// </summary>
        /// <param name="iExchID">exchange Id</param>
        /// <param name="iValidity">validity</param>
        /// <returns>retuns string</returns>
        public static string GetValdDesc(int iExchID, int iValidity)
        {
            string strValidity = string.Empty;

            // iExchID is a normal id, as produced by ConvertFromMappedSegmentIdToNormal. Exchange
            // 3 has its own labels for codes 1 to 3, exchange 32 adds codes 9 and 10, and exchange
            // 31 has no IOC code. Any code not listed for an exchange gives blank text.
            if (iExchID == 1)
            {
                if (iValidity == 1) strValidity = "DAY";
                else if (iValidity == 2) strValidity = "GTD";
                else if (iValidity == 3) strValidity = "GTC";
                else if (iValidity == 4) strValidity = "IOC";
            }
            else if (iExchID == 3)
            {
                if (iValidity == 1) strValidity = "EOSESS";
                else if (iValidity == 2) strValidity = "EOTODY";
                else if (iValidity == 3) strValidity = "EOSTLM";
                else if (iValidity == 4) strValidity = "IOC";
            }
            else if (iExchID == 4)
            {
                if (iValidity == 1) strValidity = "DAY";
                else if (iValidity == 2) strValidity = "GTD";
                else if (iValidity == 3) strValidity = "GTC";
                else if (iValidity == 4) strValidity = "IOC";
            }
            else if (iExchID == 5 ||
                    iExchID == 11 ||
                    iExchID == 9 ||
                    iExchID == 13 ||
                    iExchID == 17 ||
                    iExchID == 15 ||
                    iExchID == 16 ||
                    iExchID == 18 ||
                    iExchID == 21 ||
                    iExchID == 25)
            {
                if (iValidity == 1) strValidity = "DAY";
                else if (iValidity == 2) strValidity = "GTD";
                else if (iValidity == 3) strValidity = "GTC";
                else if (iValidity == 4) strValidity = "IOC";
                else if (iValidity == 5) strValidity = "EOS";
                else if (iValidity == 6)
                {
                    // Code 6 reads "FOK" on exchange 21 and "FillOrKill" on the rest of this
                    // group.
                    if (iExchID == 21)
                        strValidity = "FOK";
                    else
                        strValidity = "FillOrKill";
                }
            }
            else if (iExchID == 32)
            {
                if (iValidity == 1) strValidity = "DAY";
                else if (iValidity == 2) strValidity = "GTD";
                else if (iValidity == 3) strValidity = "GTC";
                else if (iValidity == 9) strValidity = "GTM";
                else if (iValidity == 10) strValidity = "GTW";
            }
            else if (iExchID == 31)
            {
                if (iValidity == 1) strValidity = "DAY";
                else if (iValidity == 2) strValidity = "GTD";
                else if (iValidity == 3) strValidity = "GTC";
            }
            else
            {
                if (iValidity == 1) strValidity = "DAY";
                else if (iValidity == 2) strValidity = "GTD";
                else if (iValidity == 3) strValidity = "GTC";
                else if (iValidity == 4) strValidity = "IOC";
            }

            return strValidity;
        }

        public static string GetProductType(string sProductType, int intMktSegID, string strMgrVersion, string sRespType)
        {
            string strProductType = string.Empty;
            string strList = string.Empty;
            // Only the "ORDERRESP" response type adds the " ProductType" suffix.
            if (sRespType == "ORDERRESP")
                strList = " ProductType";
            if (sProductType == "M")
            {
                if (intMktSegID == 1 || intMktSegID == 3 ||
                     intMktSegID == 17 || intMktSegID == 15 ||
                     intMktSegID == 9 || intMktSegID == 31 || intMktSegID == 32
                    )
                    strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_MARGIN_TEXT + strList;
                else
                {
                    if (strMgrVersion == "9.1.0.5+" || ConfigManager.MANAGER_VERSION_INTEGRATED_10X_LIST.ContainsKey(strMgrVersion))
                        strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_INTRADAY_TEXT + strList;
                    else
                        strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_MARGIN_TEXT + strList;
                }
            }
            else if (sProductType == "D")
            {
                if (intMktSegID == 1 || intMktSegID == 3
                    || intMktSegID == 17 || intMktSegID == 15
                    || intMktSegID == 9 || intMktSegID == 31 || intMktSegID == 32
                   )
                    strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_DELIVERY_TEXT + strList;
                else
                {
                    if (strMgrVersion == "9.1.0.5+" || ConfigManager.MANAGER_VERSION_INTEGRATED_10X_LIST.ContainsKey(strMgrVersion))
                        strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_CARRYFORWARD_TEXT + strList;
                    else
                        strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_DELIVERY_TEXT + strList;
                }
            }
            else if (sProductType == "AM")
            {
                if (intMktSegID == 1 || intMktSegID == 3
                    || intMktSegID == 17 || intMktSegID == 15
                    || intMktSegID == 9 || intMktSegID == 31 || intMktSegID == 32
                   )
                    strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_AMO_MARGIN_TEXT + strList;
                else
                {
                    if (strMgrVersion == "9.1.0.5+" || ConfigManager.MANAGER_VERSION_INTEGRATED_10X_LIST.ContainsKey(strMgrVersion))
                        strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_AMO_INTRADAY_TEXT + strList;
                    else
                        strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_AMO_MARGIN_TEXT + strList;
                }
            }
            else if (sProductType == "AD")
            {
                if (intMktSegID == 1 || intMktSegID == 3
                    || intMktSegID == 17 || intMktSegID == 15
                    || intMktSegID == 9 || intMktSegID == 31 || intMktSegID == 32
                   )
                    strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_AMO_DELIVERY_TEXT + strList;
                else
                {
                    if (strMgrVersion == "9.1.0.5+" || ConfigManager.MANAGER_VERSION_INTEGRATED_10X_LIST.ContainsKey(strMgrVersion))
                        strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_AMO_CARRYFORWARD_TEXT + strList;
                    else
                        strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_AMO_DELIVERY_TEXT + strList;
                }
            }
            else if (sProductType == "MF")
                strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_MTF_TEXT + strList;
            else if (sProductType == "MP")
                strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_MP_TEXT + strList;
            else if (sProductType == "PT")
                strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_PTST_TEXT + strList;

            // Each branch builds " " + label, so Trim drops that leading space.
            return strProductType.Trim();
        }
        /// <summary>
        /// Returns the order Status
        /// </summary>
        /// <param name="sOrderStatus">order status</param>
        /// <returns>returns order status in string</returns>
        public static string GetOrderStatus(string sOrderStatus)
        {

            string strOrderStatus = string.Empty;

            // Codes "1" to "19", except "9", have labels and are compared as exact strings, so
            // "05" or " 5" do not match. An unknown code returns a single space.
            if (sOrderStatus == "3") strOrderStatus = "OMS XMITTED";
            else if (sOrderStatus == "4") strOrderStatus = "EXCHANGE XMITTED";
            else if (sOrderStatus == "5") strOrderStatus = "PENDING";
            else if (sOrderStatus == "6") strOrderStatus = "CANCELLED";
            else if (sOrderStatus == "7") strOrderStatus = "EXECUTED";
            else if (sOrderStatus == "8") strOrderStatus = "ADMIN PENDING";
            else if (sOrderStatus == "10") strOrderStatus = "OMS REJECT";
            else if (sOrderStatus == "11") strOrderStatus = " ORDER ERROR";
            else if (sOrderStatus == "12") strOrderStatus = "FROZEN";
            else if (sOrderStatus == "13") strOrderStatus = "M.PENDING";
            else if (sOrderStatus == "14") strOrderStatus = "A.ACCEPT";
            else if (sOrderStatus == "15") strOrderStatus = "A.REJECT";
            else if (sOrderStatus == "16") strOrderStatus = "A.MODIFY";
            else if (sOrderStatus == "17") strOrderStatus = "A.CANCEL";
            else if (sOrderStatus == "18") strOrderStatus = "AMO SUBMITTED";
            else if (sOrderStatus == "19") strOrderStatus = "AMO CANCELLED";
            else if (sOrderStatus == "1") strOrderStatus = "CLIENT XMITTED";
            else if (sOrderStatus == "2") strOrderStatus = "GATEWAY XMITTED";

            // Every result ends with a space, so callers trim it, as GetConvertedObject does.
            return strOrderStatus + " ";
        }

        #region GAL

        /// <summary>
        /// Builds the exchanges request string for getting available exchanges from Manager.
        /// </summary>
        /// <returns>Exchanges request string</returns>
        public static string CreateProductsRequest()
        {
            string strSegmentIds = "";
            string strProductIds = "";
            string strKeyPair;
            // Each allowed segment is followed by a comma, so segments "1" and "2" give "1,2," in
            // the SA field.
            foreach (string segmentId in User.AllowedSegments)
            {
                strKeyPair = segmentId;
                strSegmentIds = strSegmentIds + strKeyPair + ",";
            }
            foreach (string productId in User.AllowedProductsList.Keys)
            {
                strKeyPair = productId;
                strProductIds = strProductIds + strKeyPair + ",";
            }
            // The trailing comma is removed from the product list only; an empty product list
            // stays empty.
            strProductIds = strProductIds.TrimEnd(',');

            // Fields are "key=value" pairs joined by "|". Most keys are the integer values of
            // GalConstants.enumExchangeInfo members; a few are literal names such as "SA".
            StringBuilder strRequest = new StringBuilder();
            try
            {
                // UserId and GroupId are trimmed, so a null value throws here and lands in the
                // catch below.
                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_CLIENT_ID) + "=" + User.UserId.Trim());

                strRequest.Append("|");

                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_GROUP_ID) + "=" + User.GroupId.Trim());

                strRequest.Append("|");

                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_MGR_VERSION) + "=" + User.ManagerVersion);

                strRequest.Append("|");

                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_SI_TEMPLATE_ID) + "=" + User.SITemplateId);

                strRequest.Append("|");

                strRequest.Append("SA=" + strSegmentIds);

                strRequest.Append("|");

                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_ENABLED_FOR_ODIN) + "=" + User.ODINUser);

                strRequest.Append("|");

                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_ENABLED_FOR_THOUGH_ODIN) + "=" + User.LoginThruODIN);

                strRequest.Append("|");

                // The product list is the last field, so the request ends with the products and no
                // trailing "|".
                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_PRODUCT_ID) + "=" + strProductIds);
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown. The caller receives whatever was appended
                // before the failure, which may be an empty string.
                LogManager.WriteErrorLog("PGMethods.cs", "CreateProductsRequest", ex);
            }

            return strRequest.ToString();
        }

        /// <summary>
        /// Builds string to be sent to GAL
        /// </summary>
        /// <param name="strCommandParameter">cancel command parameter</param>
        /// <returns></returns>
        public static string CreateWithdrawalCancellationRequest(string strCommandParameter)
        {
            string strSegmentIds = "";
            string strProductIds = "";
            string strKeyPair;
            foreach (string segmentId in User.AllowedSegments)
            {
                strKeyPair = segmentId;
                strSegmentIds = strSegmentIds + strKeyPair + ",";
            }
            foreach (string productId in User.AllowedProductsList.Keys)
            {
                strKeyPair = productId;
                strProductIds = strProductIds + strKeyPair + ",";
            }
            strProductIds = strProductIds.TrimEnd(',');

            StringBuilder strRequest = new StringBuilder();
            try
            {
                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_CLIENT_ID) + "=" + User.UserId.Trim());

                strRequest.Append("|");

                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_GROUP_ID) + "=" + User.GroupId.Trim());

                strRequest.Append("|");

                // The cancellation request carries only client id, group id and the caller's
                // command text, appended as given.
                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_CANCEL_STR_COMMAND) + "=" + strCommandParameter);

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PGMethods.cs", "CreateWithdrawalCancellationRequest", ex);
            }

            return strRequest.ToString();
        }

        /// <summary>
        /// The smallest request shape: client id and group id joined by "|".
        /// </summary>
        public static string CreateValidateHoldReleaseRequest()
        {
            StringBuilder strRequest = new StringBuilder();
            try
            {
                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_CLIENT_ID) + "=" + User.UserId.Trim());

                strRequest.Append("|");

                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_GROUP_ID) + "=" + User.GroupId.Trim());


            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PGMethods.cs", "CreateValidateHoldReleaseRequest", ex);
            }

            return strRequest.ToString();
        }

        /// <summary>
        /// Client id, group id and manager version; CreateTransferRequest builds the same three
        /// fields.
        /// </summary>
        public static string CreatePayoutSubmitRequest()
        {
            StringBuilder strRequest = new StringBuilder();
            try
            {
                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_CLIENT_ID) + "=" + User.UserId.Trim());

                strRequest.Append("|");

                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_GROUP_ID) + "=" + User.GroupId.Trim());

                strRequest.Append("|");

                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_MGR_VERSION) + "=" + User.ManagerVersion);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PGMethods.cs", "CreatePayoutSubmitRequest", ex);
            }

            return strRequest.ToString();
        }

        /// <summary>
        /// Client id, group id, manager version and SI template id, matching the first four fields
        /// of the products request.
        /// </summary>
        public static string CreteAllocationPeriodicitiesRequest()
        {
            StringBuilder strRequest = new StringBuilder();
            try
            {
                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_CLIENT_ID) + "=" + User.UserId.Trim());

                strRequest.Append("|");

                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_GROUP_ID) + "=" + User.GroupId.Trim());

                strRequest.Append("|");

                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_MGR_VERSION) + "=" + User.ManagerVersion);

                strRequest.Append("|");

                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_SI_TEMPLATE_ID) + "=" + User.SITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PGMethods.cs", "CreteAllocationPeriodicitiesRequest", ex);
            }

            return strRequest.ToString();
        }

        /// <summary>
        /// Same three fields as CreatePayoutSubmitRequest, in the same order.
        /// </summary>
        public static string CreateTransferRequest()
        {
            StringBuilder strRequest = new StringBuilder();
            try
            {
                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_CLIENT_ID) + "=" + User.UserId.Trim());

                strRequest.Append("|");

                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_GROUP_ID) + "=" + User.GroupId.Trim());

                strRequest.Append("|");

                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_MGR_VERSION) + "=" + User.ManagerVersion);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PGMethods.cs", "CreateTransferRequest", ex);
            }

            return strRequest.ToString();
        }

        /// <summary>
        /// Adds the literal keys FromExchange, ToExchange and Amount after the four common fields.
        /// The amount text is appended as given, with no numeric check.
        /// </summary>
        public static string CreateAllocationSubmitRequest(string strFromProductId, string strToProductId, string strAmount)
        {
            StringBuilder strRequest = new StringBuilder();
            try
            {
                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_CLIENT_ID) + "=" + User.UserId.Trim());

                strRequest.Append("|");

                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_GROUP_ID) + "=" + User.GroupId.Trim());

                strRequest.Append("|");

                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_MGR_VERSION) + "=" + User.ManagerVersion);

                strRequest.Append("|");

                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_SI_TEMPLATE_ID) + "=" + User.SITemplateId);

                strRequest.Append("|");

                strRequest.Append("FromExchange=" + strFromProductId);

                strRequest.Append("|");

                strRequest.Append("ToExchange=" + strToProductId);

                strRequest.Append("|");

                strRequest.Append("Amount=" + strAmount);

                strRequest.Append("|");

                // The ODIN flag is the constant false, which string concatenation writes as
                // "False".
                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_ENABLED_FOR_ODIN) + "=" + false);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PGMethods.cs", "CreateAllocationSubmitRequest", ex);
            }

            return strRequest.ToString();
        }

        /// <summary>
        /// Builds string to be sent to GAL
        /// </summary>
        /// <param name="strProductId">product to withdraw from</param>
        /// <param name="strAmount">Amount to withdrawn from client.</param>
        /// <returns></returns>
        public static string CreateWithdrawalSubmitRequest(string strProductId, string strAmount)
        {
            StringBuilder strRequest = new StringBuilder();
            try
            {
                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_CLIENT_ID) + "=" + User.UserId.Trim());

                strRequest.Append("|");

                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_GROUP_ID) + "=" + User.GroupId.Trim());

                strRequest.Append("|");

                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_MGR_VERSION) + "=" + User.ManagerVersion);

                strRequest.Append("|");

                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_SI_TEMPLATE_ID) + "=" + User.SITemplateId);

                strRequest.Append("|");

                // The product goes under the payout-lateral product-type key, and the amount under
                // the literal "Amount" key, after the four common fields.
                strRequest.Append(((int)GalConstants.enumExchangeInfo.GAL_WITHDRAW_FIELD_PAYOUT_LATERAL_EXCHANGE_PRODUCT_TYPE) + "=" + strProductId);

                strRequest.Append("|");

                strRequest.Append("Amount=" + strAmount);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PGMethods.cs", "CreateWithdrawalSubmitRequest", ex);
            }

            return strRequest.ToString();
        }
        #endregion
    }
}
