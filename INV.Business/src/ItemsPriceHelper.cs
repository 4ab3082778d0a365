using System;
using System.Collections.Generic;
using System.Linq;
using INV.Model;
using TN.ComLib;
using TN.ComLib.DB;
using TN.ComLib.File;
using System.Data;

namespace INV.Business
{
    public class ItemsPriceHelper : CommonHelper<ITEMSPRICE>
    {
        /// <summary>
        /// Counts rows whose quantity range and approved date range both overlap the new range, for
        /// the same price code and item; {6} appends an optional maker filter.
        /// </summary>
        private const string SQL_CHECK_EXISTS_PRICE = "SELECT COUNT(ID) AS TOTALROWS FROM INV_ITEMSPRICE WHERE((({0} BETWEEN QTY_FROM AND QTY_TO) OR({1} BETWEEN QTY_FROM AND QTY_TO)) OR(QTY_FROM>{0} AND QTY_TO<{1})) AND((('{2}' BETWEEN APPROVED_DATE_FROM AND APPROVED_DATE_TO) OR('{3}' BETWEEN APPROVED_DATE_FROM AND APPROVED_DATE_TO))  OR(APPROVED_DATE_FROM>'{2}' AND APPROVED_DATE_TO<'{3}'))  AND PRICE_CODE = {4} AND ITEM_CODE = '{5}' {6}";

        /// <summary>
        /// Returns how many existing price rows overlap the given ranges; 0 for a null condition or
        /// no result.
        /// </summary>
        public static int CheckExistsPrice(ITEMSPRICESEARCHCONDITION condition)
        {
            if (condition == null)
                return 0;

            string strConFac = "";
            if (!string.IsNullOrEmpty(condition.FAC_ID))
                strConFac = " AND FAC_ID = '" + SqlValue.Escape(condition.FAC_ID) + "'";

            // Quantities and price code are formatted unquoted, with a point whatever the culture;
            // dates and codes are escaped into quoted literals.
            DataSet ds = DBAccess.Select(string.Format(System.Globalization.CultureInfo.InvariantCulture, SQL_CHECK_EXISTS_PRICE, condition.QTY_FROM, condition.QTY_TO, SqlValue.Escape(condition.APPROVED_DATE_FROM), SqlValue.Escape(condition.APPROVED_DATE_TO), condition.PRICE_CODE, SqlValue.Escape(condition.ITEM_CODE), strConFac));
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Prefixing "0" turns a null or empty count into 0 instead of throwing.
                return int.Parse("0" + ds.Tables[0].Rows[0]["TOTALROWS"]);
            }
            return 0;
        }

        /// <summary>
        /// Lấy giá từ bảng giá
        /// </summary>
        /// <param name="itemCode">Mã vật tư xuất</param>
        /// <param name="nQty">Số lượng thực pa</param>
        /// <param name="nCurrentDay">Ngày giá có hiệu lực</param>
        /// <param name="priceCode">Loại giá cần lấy</param>
        /// <param name="branch">Kho ở gốc, nếu có xuất hàng theo kho thì check</param>
        /// <returns></returns>
        public static decimal GetItemsPrice(string itemCode, int nQty, int nCurrentDay, int priceCode, string branch = "")
        {
            // Matches one item whose quantity and date both fall inside a price row's inclusive
            // ranges.
            string Sql = " WHERE ITEM_CODE='{0}' AND ({1} BETWEEN QTY_FROM AND QTY_TO) AND ({2} BETWEEN APPROVED_DATE_FROM AND APPROVED_DATE_TO) AND PRICE_CODE={3}";
            try
            {
                List<ITEMSPRICE> lstItemsPrice = new List<ITEMSPRICE>();
                // Price code 0 is treated as price type 1.
                if (priceCode == 0)
                    priceCode = 1;
                // An empty branch or "0" means no warehouse filter.
                if (!string.IsNullOrEmpty(branch) && branch != "0")
                {
                    // The branch filter follows the PRICE_CODE clause after a space.
                    Sql += " AND BRANCH_ID = '{4}'";
                    lstItemsPrice = DBAccess<ITEMSPRICE>.Select(string.Format(Sql, SqlValue.Escape(itemCode), nQty, nCurrentDay, priceCode, SqlValue.Escape(branch)));
                }
                else
                    lstItemsPrice = DBAccess<ITEMSPRICE>.Select(string.Format(Sql, SqlValue.Escape(itemCode), nQty, nCurrentDay, priceCode));
                // When several rows match, the first one returned wins; no ordering is applied.
                if (lstItemsPrice != null && lstItemsPrice.Count > 0 && lstItemsPrice[0] != null)
                    return lstItemsPrice[0].PRICE;
                return 0;
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported as price 0, the same as no match.
                Log.Write("GetItemsPrice", ex);
                return 0;
            }
        }

        /// <summary>
        /// Lấy giá từ bảng giá trong hồ sơ vật tư
        /// </summary>
        /// <param name="itemCode">Mã vật tư</param>
        /// <param name="nQty">Số lượng cần lấy giá</param>
        /// <param name="nCurrentDay">Ngày có hiệu lực</param>
        /// <param name="priceCode">Mã giá cần lấy</param>
        /// <param name="branch">Kho hàng</param>
        /// <param name="facId">Hảng sản xuất</param>
        /// <param name="madeInId">Nơi sản xuất</param>
        /// <param name="colorCode">Màu sắc</param>
        /// <returns></returns>
        public static decimal GetItemsPriceEx(string itemCode, int nQty, int nCurrentDay, int priceCode, string branch = "", string facId = "", string madeInId = "", string colorCode = "")
        {
            // Placeholders {4} to {7} hold optional filters, or empty strings when a filter is not
            // given.
            string Sql = " WHERE ITEM_CODE='{0}' AND ({1} BETWEEN QTY_FROM AND QTY_TO) AND ({2} BETWEEN APPROVED_DATE_FROM AND APPROVED_DATE_TO) AND PRICE_CODE={3} {4} {5} {6} {7}";
            try
            {
                if (priceCode == 0)
                    priceCode = 1;
                // Each optional parameter is replaced by its own SQL clause, so after this block
                // it no longer holds the raw value.
                if (!string.IsNullOrEmpty(facId))
                    facId = "AND FAC_ID='" + SqlValue.Escape(facId) + "'";
                if (!string.IsNullOrEmpty(madeInId))
                    madeInId = "AND MADEIN_ID='" + SqlValue.Escape(madeInId) + "'";
                if (!string.IsNullOrEmpty(colorCode))
                    colorCode = "AND COLOR_CODE='" + SqlValue.Escape(colorCode) + "'";
                // As in GetItemsPrice, an empty branch or "0" means no warehouse filter.
                if (!string.IsNullOrEmpty(branch) && branch != "0")
                    branch = "AND BRANCH_ID='" + SqlValue.Escape(branch) + "'";
                else
                    branch = "";
                List<ITEMSPRICE> lstItemsPrice = DBAccess<ITEMSPRICE>.Select(string.Format(Sql, SqlValue.Escape(itemCode), nQty, nCurrentDay, priceCode, facId, madeInId, colorCode, branch));
                // The first matching row wins; unlike GetItemsPrice a null first element is not
                // checked.
                if (lstItemsPrice != null && lstItemsPrice.Count > 0)
                    return lstItemsPrice[0].PRICE;
                return 0;
            }
            catch (Exception ex)
            {
                Log.Write("GetItemsPriceEx", ex);
                return 0;
            }
        }
    }
}
