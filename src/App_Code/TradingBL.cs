/*
 * Loads market data from App_Data/Market.xml and filters or derives tables from it. GetAllowedRows
 * is the shared filter: it copies the rows of a named table whose SegmentId is in a
 * comma-separated allow list. The three public lookups call it with different tables and lists.
 * Reports uses the same loader to work out each quote's percentage change and sort by it.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web;

namespace FT.TradingBL
{
    public class User
    {
        public string ExchangesAllowed { get; set; }
    }

    public static class CommonMethods
    {
        internal static DataSet GetMarketData()
        {
            DataSet ds = new DataSet();
            // The file is read again on every call, so each caller gets its own DataSet and its
            // changes stay local.
            ds.ReadXml(HttpContext.Current.Server.MapPath("~/App_Data/Market.xml"));
            return ds;
        }

        private static DataTable GetAllowedRows(string strTable, string strExchangesAllowed)
        {
            DataTable dt = GetMarketData().Tables[strTable];
            // Clone copies only the schema, so the imported rows keep the same columns.
            DataTable dtAllowed = dt.Clone();
            string[] strAllowed = strExchangesAllowed.Split(',');
            foreach (DataRow dr in dt.Rows)
            {
                // The match is exact: list entries are not trimmed, so "A, B" lets through "A" but
                // not "B".
                if (Array.IndexOf(strAllowed, dr["SegmentId"]) >= 0)
                {
                    dtAllowed.ImportRow(dr);
                }
            }
            return dtAllowed;
        }

        public static DataTable GetExchangeswithNormalSegmentId(string strExchangesAllowed, bool blnFirst, bool blnSecond)
        {
            return GetAllowedRows("Exchanges", strExchangesAllowed);
        }

        public static DataTable GetExchangeInstruments(string strSegmentId, string strExchangesAllowed, object objFilter, bool blnFlag)
        {
            // If strSegmentId is not among the allowed exchanges, the filter becomes the empty
            // string instead of the segment id.
            return GetAllowedRows("Instruments", Array.IndexOf(strExchangesAllowed.Split(','), strSegmentId) >= 0 ? strSegmentId : "");
        }

        public static string AllowedInstForMktEnq(bool blnFirst, bool blnSecond, bool blnThird, bool blnFourth, string strExchangesAllowed, object objFilter, bool blnFlag)
        {
            string strInstruments = string.Empty;
            foreach (DataRow dr in GetAllowedRows("Instruments", strExchangesAllowed).Rows)
            {
                // For values X and Y this builds ",X,Y", and the trim leaves "X,Y"; no rows give
                // an empty string.
                strInstruments += "," + dr["Value"];
            }
            return strInstruments.TrimStart(',');
        }
    }

    public static class Reports
    {
        public static DataTable GetTopGainersLosers()
        {
            DataTable dt = CommonMethods.GetMarketData().Tables["Quotes"];
            dt.Columns.Add("Change", typeof(decimal));
            foreach (DataRow dr in dt.Rows)
            {
                // Example: Close 200 and LTP 210 give (210-200)/200*100 = 5.00. A Close of zero
                // throws DivideByZeroException.
                decimal decClose = decimal.Parse((string)dr["Close"], CultureInfo.InvariantCulture);
                decimal decLTP = decimal.Parse((string)dr["LTP"], CultureInfo.InvariantCulture);
                dr["Change"] = Math.Round((decLTP - decClose) / decClose * 100, 2);
            }
            dt.DefaultView.Sort = "Change DESC";
            // ToTable returns a sorted copy, with the biggest gainers first and the biggest losers
            // last.
            return dt.DefaultView.ToTable();
        }
    }
}
