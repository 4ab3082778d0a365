/*
 * Keeps per-period stock balances up to date from stock movements, at two levels: detail rows
 * split by whichever attributes the settings track, and one header row per item, location, purpose
 * and period. A movement enters through the MOVEMENTS overload of UpdateInventoryEx, which turns
 * it into a detail delta and passes it to the main overload. That overload fills in item master
 * data, then finds or creates the current period's detail and header. It applies the delta with
 * CalcInvEx and InventoryHelper.CalcInvEx, and rewrites the header's attribute summaries through
 * ProcessedChangeValue. When the current period has no header, it first rolls the latest stored
 * period's balances forward; CreateConditionFromSettings supplies the attribute filter used by
 * both the update path and the price lookups.
 */
#region USING

using INV.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using TN.ComLib;
using TN.ComLib.DateTime;

#endregion USING

namespace INV.Business
{
    /// <summary>
    /// Static helpers built on CommonHelper. The unqualified GetOne, GetList, Insert, Update,
    /// Delete and CurrentIdentity calls here come from CommonHelper and carry every database read
    /// and write of detail rows.
    /// </summary>
    public class InventoryDetailHelper : CommonHelper<INVENTORYDETAIL>
    {
        /// <summary>
        /// The placeholders are item code, location code, purpose id and a free SQL fragment. Only
        /// rows whose LAST_PERIOD equals PERIOD are read, and the most recently updated one wins.
        /// </summary>
        public const string SQL_GETLASTINVENTORYDETAILBYITEMCODE = @"SELECT TOP 1 INV_QTY FROM INV_INVENTORY_DETAIL WHERE ITEM_CODE='{0}' AND LOC_CODE='{1}' AND PURPOSE_ID={2} {3} AND LAST_PERIOD=PERIOD ORDER BY UPDATED DESC";

        

        /// <summary>
        /// Update inventory
        /// </summary>
        /// <param name="mvmnt"></param>
        /// <param name="settings"></param>
        /// <returns></returns>
        public static int UpdateInventoryEx(MOVEMENTS mvmnt, INVSETTINGS settings)
        {
            // A null movement or an empty type does nothing and reports 0 rows affected.
            if (mvmnt == null || string.IsNullOrEmpty(mvmnt.MVMNT_TYPE)) return 0;

            INVENTORYDETAIL invdetail = mvmnt.Copy2InvDetail();

            // The type chooses which column pair holds the delta. Imports use the latest value,
            // exports and type O use the average value in the EXP columns, and types T, B and R
            // use the average value in the TMP columns. CalcInvEx later reads only the pair that
            // matches the type, and ToUpper makes the match case-insensitive.
            switch (mvmnt.MVMNT_TYPE.ToUpper())
            {
                case "I":
                    invdetail.IMP_QTY = mvmnt.QUANTITY;
                    invdetail.IMP_VALUE = mvmnt.LAT_VALUE;
                    break;
                case "E":
                // O shares the export columns here, but CalcInvEx takes it out of TMP rather than
                // out of the balance.
                case "O":
                    invdetail.EXP_QTY = mvmnt.QUANTITY;
                    invdetail.EXP_VALUE = mvmnt.AVE_VALUE;
                    break;
                case "T":
                    invdetail.TMP_QTY = mvmnt.QUANTITY;
                    invdetail.TMP_VALUE = mvmnt.AVE_VALUE;
                    break;
                case "B":
                    invdetail.TMP_QTY = mvmnt.QUANTITY;
                    invdetail.TMP_VALUE = mvmnt.AVE_VALUE;
                    break;
                case "R":
                    invdetail.TMP_QTY = mvmnt.QUANTITY;
                    invdetail.TMP_VALUE = mvmnt.AVE_VALUE;
                    break;
                default:
                    break;
            }

            // UPDATED is stored as today's date in yyyyMMdd form.
            invdetail.UPDATED = DateTimeConvert.GetDate(System.DateTime.Today,"yyyyMMdd");
            // The main overload returns the count of affected rows, or 0 on any failure.
            return UpdateInventoryEx(invdetail, mvmnt, settings);
        }

        /// <summary>
        /// Adds one filter for each attribute the settings track (setting &gt; 0), so a search hits
        /// only the detail row with the same attribute combination. An empty attribute becomes an
        /// explicit must-be-empty filter rather than no filter, so a row without a colour never
        /// matches a row that has one. The condition is created when null, filled in place through
        /// ref, and also returned.
        /// </summary>
        public static INVENTORYDETAILSEARCHCONDTION CreateConditionFromSettings(INVENTORYDETAIL invDetail, INVSETTINGS settings, ref INVENTORYDETAILSEARCHCONDTION condition)
        {
            // With no detail or no settings, the condition comes back untouched and may still be
            // null.
            if (invDetail == null || settings == null) return condition;
            if (condition == null) condition = new INVENTORYDETAILSEARCHCONDTION();

            // Example: if colour is tracked and COLOR_CODE is empty, COLOR_CODE_IS_NULL_OR_EMPTY
            // becomes "1". If colour is untracked, neither colour filter is set, so any colour
            // matches.
            if (settings.INVENTORY_COLOR > 0)
            {
                if (!string.IsNullOrEmpty(invDetail.COLOR_CODE))
                    condition.COLOR_CODE = invDetail.COLOR_CODE;
                else
                    condition.COLOR_CODE_IS_NULL_OR_EMPTY = "1";
            }
            if (settings.INVENTORY_FAC > 0)
            {
                // Factory is numeric, so a missing factory is matched as id 0 instead of through
                // an is-empty flag.
                if (invDetail.FAC_ID > 0)
                    condition.FAC_ID = invDetail.FAC_ID;
                else
                    condition.FAC_ID = 0;
            }
            if (settings.INVENTORY_MADEIN > 0)
            {
                if (!string.IsNullOrEmpty(invDetail.MADEIN_ID))
                    condition.MADEIN_ID = invDetail.MADEIN_ID;
                else
                    condition.MADEIN_ID_IS_NULL_OR_EMPTY = "1";
            }
            if (settings.INVENTORY_MFG > 0)
            {
                if (!string.IsNullOrEmpty(invDetail.MFG_DATE))
                    condition.MFG_DATE = invDetail.MFG_DATE;
                else
                    condition.MFG_DATE_IS_NULL_OR_EMPTY = "1";
            }
            if (settings.INVENTORY_MODEL > 0)
            {
                if (!string.IsNullOrEmpty(invDetail.MODEL_NAME))
                    condition.MODEL_NAME = invDetail.MODEL_NAME;
                else
                    condition.MODEL_NAME_IS_NULL_OR_EMPTY = "1";
            }
            if (settings.INVENTORY_SERIA > 0)
            {
                if (!string.IsNullOrEmpty(invDetail.SERIAL))
                    condition.SERIAL = invDetail.SERIAL;
                else
                    condition.SERIAL_IS_NULL_OR_EMPTY = "1";
            }
            if (settings.INVENTORY_SIZE > 0)
            {
                if (!string.IsNullOrEmpty(invDetail.SIZE))
                    condition.SIZE = invDetail.SIZE;
                else
                    condition.SIZE_IS_NULL_OR_EMPTY = "1";
            }
            if (settings.INVENTORY_STACK > 0)
            {
                if (!string.IsNullOrEmpty(invDetail.STACK_ID))
                    condition.STACK_ID = invDetail.STACK_ID;
                else
                    condition.STACK_ID_IS_NULL_OR_EMPTY = "1";
            }
            if (settings.INVENTORY_BARCODE > 0)
            {
                if (!string.IsNullOrEmpty(invDetail.BARCODE))
                    condition.BARCODE = invDetail.BARCODE;
                else
                    condition.BARCODE_IS_NULL_OR_EMPTY = "1";
            }

            return condition;
        }

        /// <summary>
        /// Rebuilds the header's attribute summary columns from all detail rows that share the
        /// detail's item, period, location and purpose. For each attribute the new detail carries,
        /// the header gets the distinct values joined as ",A,B,", and the column names are appended
        /// to fieldUpdate. The caller's later header Update therefore writes exactly those columns.
        /// Attributes the new detail lacks are neither changed nor added.
        /// </summary>
        private static void ProcessedChangeValue(INVENTORYDETAIL invDetail, ref INVENTORY invOld,ref string fieldUpdate)
        {
            // Up to 99999 rows are fetched with no attribute filter, so every variant of the item
            // contributes to the lists.
            List<INVENTORYDETAIL> lstInvdetail = GetList(new INVENTORYDETAILSEARCHCONDTION()
                                                            {
                                                                ITEM_CODE = invDetail.ITEM_CODE,
                                                                PERIOD = invDetail.PERIOD,
                                                                LOC_CODE = invDetail.LOC_CODE,
                                                                PURPOSE_ID = invDetail.PURPOSE_ID
                                                            }, 99999);

            // With no rows, both the header and fieldUpdate stay unchanged.
            if (lstInvdetail != null && lstInvdetail.Count > 0)
            {
                if (!string.IsNullOrEmpty(invDetail.STACK_ID))
                {
                    // The leading comma lets the text append directly to an existing field list.
                    // When the list starts empty, the rollover path strips the comma with Trim.
                    fieldUpdate += ",STACK_ID,STACK_NAME,STACK_NAME_NOSIGN";
                    // Example: rows with STACK_ID A, B, A give ",A,B,". Distinct keeps the order
                    // in which values are first seen.
                    invOld.STACK_ID = JoinFromArr(lstInvdetail.Select(x => x.STACK_ID).Distinct().ToArray());
                    invOld.STACK_NAME = JoinFromArr(lstInvdetail.Select(x => x.STACK_NAME).Distinct().ToArray());
                    // The no-sign copy is derived from the joined name, separators included.
                    invOld.STACK_NAME_NOSIGN = ConvertUtil.UnicodeToNoSign(invOld.STACK_NAME);
                }

                if (!string.IsNullOrEmpty(invDetail.BARCODE))
                {
                    fieldUpdate += ",BARCODE";
                    invOld.BARCODE = JoinFromArr(lstInvdetail.Select(x => x.BARCODE).Distinct().ToArray());
                }

                if (!string.IsNullOrEmpty(invDetail.MADEIN_ID))
                {
                    fieldUpdate += ",MADEIN_ID,MADEIN_NAME,MADEIN_NAME_NOSIGN";
                    invOld.MADEIN_ID = JoinFromArr(lstInvdetail.Select(x => x.MADEIN_ID).Distinct().ToArray());
                    invOld.MADEIN_NAME = JoinFromArr(lstInvdetail.Select(x => x.MADEIN_NAME).Distinct().ToArray());
                    invOld.MADEIN_NAME_NOSIGN = ConvertUtil.UnicodeToNoSign(invOld.MADEIN_NAME);
                }

                if (!string.IsNullOrEmpty(invDetail.COLOR_CODE))
                {
                    fieldUpdate += ",COLOR_CODE,COLOR_NAME,COLOR_NAME_NOSIGN";
                    invOld.COLOR_CODE = JoinFromArr(lstInvdetail.Select(x => x.COLOR_CODE).Distinct().ToArray());
                    invOld.COLOR_NAME = JoinFromArr(lstInvdetail.Select(x => x.COLOR_NAME).Distinct().ToArray());
                    invOld.COLOR_NAME_NOSIGN = ConvertUtil.UnicodeToNoSign(invOld.COLOR_NAME);
                }

                // Factory is keyed off FAC_NAME, and only names are summarized; FAC_ID is not
                // rewritten here.
                if (!string.IsNullOrEmpty(invDetail.FAC_NAME))
                {
                    fieldUpdate += ",FAC_NAME,FAC_NAME_NOSIGN";
                    invOld.FAC_NAME = JoinFromArr(lstInvdetail.Select(x => x.FAC_NAME).Distinct().ToArray());
                    invOld.FAC_NAME_NOSIGN = ConvertUtil.UnicodeToNoSign(invOld.FAC_NAME);
                }

                if (!string.IsNullOrEmpty(invDetail.MODEL_NAME))
                {
                    fieldUpdate += ",MODEL_NAME";
                    invOld.MODEL_NAME = JoinFromArr(lstInvdetail.Select(x => x.MODEL_NAME).Distinct().ToArray());
                }

                if (!string.IsNullOrEmpty(invDetail.SERIAL))
                {
                    fieldUpdate += ",SERIAL";
                    invOld.SERIAL = JoinFromArr(lstInvdetail.Select(x => x.SERIAL).Distinct().ToArray());
                }

                if (!string.IsNullOrEmpty(invDetail.SIZE))
                {
                    fieldUpdate += ",SIZE";
                    invOld.SIZE = JoinFromArr(lstInvdetail.Select(x => x.SIZE).Distinct().ToArray());
                }
            }
        }

        /// <summary>
        /// update from movements
        /// </summary>
        public static int UpdateInventoryEx(INVENTORYDETAIL invDetailNew, MOVEMENTS mvmnt, INVSETTINGS settings)
        {
            // Returns the number of rows affected, or 0 for a null detail or for any exception,
            // which is logged. Settings and mvmnt are dereferenced without checks, so a null in
            // either ends in the catch and 0.
            if (invDetailNew == null) return 0;

            try
            {
                // The raw type string drives both the list of update columns and CalcInvEx, and
                // both ignore case.
                string mType = mvmnt.MVMNT_TYPE;

                #region -- get info item update invdetail --

                //get thông tin item
                ITEMS item = ItemsHelper.GetOne(new ITEMSEARCHCONDITION() { ITEM_CODE = invDetailNew.ITEM_CODE });
                // Without an item record, the detail keeps the names and attributes it came with.
                if (item != null)
                {
                    invDetailNew.CAT_NAME = item.CAT_NAME;
                    // Any attribute the settings do not track (setting 0) is taken from the item
                    // master. Untracked attributes therefore mirror the item rather than the
                    // movement.
                    if (settings.INVENTORY_FAC == 0)
                    {
                        invDetailNew.FAC_NAME = item.FACTORY_NAME;
                        invDetailNew.FAC_ID = item.FACTORY_CODE;
                        invDetailNew.FAC_NAME_NOSIGN = ConvertUtil.UnicodeToNoSign(item.FACTORY_NAME);
                    }
                    if (settings.INVENTORY_COLOR == 0)
                    {
                        invDetailNew.COLOR_CODE = item.COLOR;
                        invDetailNew.COLOR_NAME = item.COLOR;
                        invDetailNew.COLOR_NAME_NOSIGN = ConvertUtil.UnicodeToNoSign(item.COLOR);
                    }
                    if (settings.INVENTORY_MADEIN == 0)
                    {
                        invDetailNew.MADEIN_ID = item.MADEIN_ID;
                        invDetailNew.MADEIN_NAME = item.MADEIN_NAME;
                        invDetailNew.MADEIN_NAME_NOSIGN = ConvertUtil.UnicodeToNoSign(item.MADEIN_NAME);
                    }
                    if (settings.INVENTORY_MODEL == 0)
                    {
                        invDetailNew.MODEL = item.MODEL_NAME;
                        invDetailNew.MODEL_NAME = item.MODEL_NAME;
                    }
                    // Barcode is the exception: when untracked, a barcode already on the movement
                    // is kept, and the item's barcode is only a fallback.
                    if (settings.INVENTORY_BARCODE == 0 && string.IsNullOrEmpty(invDetailNew.BARCODE))
                        invDetailNew.BARCODE = item.BARCODE;
                    

                    // Names, category, device, quantity limits, image and weight come from the
                    // item master whenever the item exists.
                    invDetailNew.DEV_NAME = item.DEVICE_NAME;
                    invDetailNew.CAT_ID = item.CAT_CODE;
                    invDetailNew.DEV_ID = item.DEVICE_CODE;
                    invDetailNew.ITEM_NAME= item.ITEM_NAME;
                    invDetailNew.ITEM_NAME_NOSIGN = item.ITEM_NAME_NOSIGN;
                    invDetailNew.SPECIFICATION = item.SPECIFICATION;
                    invDetailNew.DESCRIPTN = item.DESCRIPTN;
                    invDetailNew.MIN_QTY = item.QUANTITY_MIN;
                    invDetailNew.MAX_QTY = item.QUANTITY_MAX;
                    invDetailNew.IMAGE = item.IMAGE;
                    invDetailNew.WEIGHT = item.WEIGHT;
                    
                }

                #endregion

                // The period is today's year and month parsed from yyyyMM into an int, or 0 if
                // parsing fails. This overwrites whatever period the detail carried.
                String period = DateTimeConvert.GetDate(System.DateTime.Today, "yyyyMM");
                invDetailNew.PERIOD = NumberUtil.TryParseInt(period, 0);

                // The header counterpart is built before any lookup. It carries the delta that
                // InventoryHelper.CalcInvEx later applies to the header.
                INVENTORY invMstNew = invDetailNew.Copy2Hdr("");

                INVENTORYDETAILSEARCHCONDTION condition;
                // A non-empty VALUE_ID_4 is read as the id of one specific detail row (0 if it is
                // not numeric). In that case the item, period and attribute filters are skipped
                // entirely.
                if (!string.IsNullOrEmpty(mvmnt.VALUE_ID_4))
                {
                    condition = new INVENTORYDETAILSEARCHCONDTION();
                    condition.ID = NumberUtil.TryParseDecimal(mvmnt.VALUE_ID_4, 0);
                }
                else
                {
                    // Otherwise the detail is found by item, current period, location and purpose,
                    // narrowed by the tracked attributes.
                    condition = new INVENTORYDETAILSEARCHCONDTION();
                    condition.ITEM_CODE = invDetailNew.ITEM_CODE;
                    condition.PERIOD = invDetailNew.PERIOD;
                    condition.LOC_CODE = invDetailNew.LOC_CODE;
                    condition.PURPOSE_ID = invDetailNew.PURPOSE_ID;

                    InventoryDetailHelper.CreateConditionFromSettings(invDetailNew, settings, ref condition);
                }

                INVENTORYDETAIL invDetail = InventoryDetailHelper.GetOne(condition);

                // The header is keyed by the same four fields but never by attributes, because one
                // header covers every attribute variant.
                INVENTORYSEARCHCONDTION condToOne = new INVENTORYSEARCHCONDTION();
                condToOne.ITEM_CODE = invDetailNew.ITEM_CODE;
                condToOne.PERIOD = invDetailNew.PERIOD;
                condToOne.LOC_CODE = invDetailNew.LOC_CODE;
                condToOne.PURPOSE_ID = invDetailNew.PURPOSE_ID;

                INVENTORY inventory = InventoryHelper.GetOne(condToOne);

                // These columns are written on every update. The switch adds the movement-specific
                // columns that CalcInvEx changes for that type.
                string updateFields =
                    "INV_QTY,INV_VALUE,UPDATED,ITEM_NAME,ITEM_NAME_NOSIGN,DESCRIPTN,WEIGHT";

                switch (mType.ToUpper())
                {
                    case "I":
                        updateFields += ",IMP_QTY,IMP_VALUE,LAT_PRICE,AVE_PRICE";
                        break;
                    case "E":
                        updateFields += ",EXP_QTY,EXP_VALUE";
                        break;
                    case "T":
                        updateFields += ",TMP_QTY,TMP_VALUE";
                        break;
                    case "B":
                        updateFields += ",TMP_QTY,TMP_VALUE";
                        break;
                    case "R":
                        updateFields += ",TMP_QTY,TMP_VALUE";
                        break;
                    case "O":
                        // O moves quantity from TMP into EXP in CalcInvEx, so both column pairs
                        // must be written.
                        updateFields += ",EXP_QTY,EXP_VALUE,TMP_QTY,TMP_VALUE";
                        break;
                    default:
                        break;
                }

                // A header for the current period exists, so only the detail needs updating or
                // inserting before the header is refreshed.
                if (inventory != null)
                {
                    int updateRs = 0;

                    if (invDetail != null)
                    {
                        // Adds the delta into the stored row. Update then writes only the listed
                        // fields, using the same condition that found the row.
                        CalcInvEx(invDetail, invDetailNew, 1, mType);
                        updateRs =
                           InventoryDetailHelper.Update(invDetail, updateFields.Split(','), false,condition);
                    }
                    else
                    {
                        //insert mới item dựa trên INVENTORY nếu đã tồn tại INVENTORY
                        invDetailNew.INV_QTY = invDetailNew.IMP_QTY;
                        // A new variant's balance is set to its import quantity and value. For
                        // export or temporary types the delta sits in other columns and is not
                        // applied to this balance.
                        invDetailNew.INV_VALUE = invDetailNew.IMP_VALUE;
                        invDetailNew.LAST_PERIOD = invDetailNew.PERIOD;
                        // The new row gets a fresh identity and the existing header's INV_REF,
                        // which links it to that header.
                        invDetailNew.INV_DETAIL_ID = CurrentIdentity(1);

                        invDetailNew.INV_REF = inventory.INV_REF;

                        updateRs = InventoryDetailHelper.Insert(invDetailNew);
                    }

                    //XET INVENTORY
                    if (updateRs > 0)
                    {
                        // The header is touched only after the detail write succeeded. A failed
                        // detail write returns 0 and leaves the header as it was.
                        InventoryHelper.CalcInvEx(ref inventory, invMstNew, 1, mType);

                        // Summary columns are appended to updateFields, so one header Update
                        // writes the base, type and summary columns together.
                        ProcessedChangeValue(invDetailNew, ref inventory, ref updateFields);

                        updateRs =
                        InventoryHelper.Update(inventory, updateFields.Split(','), false, condToOne);
                    }

                    return updateRs;
                }
                else
                {
                    // No header exists for the current period, so the code looks for the latest
                    // earlier period of this variant to roll forward. PERIOD is dropped from the
                    // detail filter, the attribute filters stay, and rows come back newest period
                    // first.
                    condition = new INVENTORYDETAILSEARCHCONDTION();
                    condition.ITEM_CODE = invDetailNew.ITEM_CODE;                    
                    condition.LOC_CODE = invDetailNew.LOC_CODE;
                    condition.PURPOSE_ID = invDetailNew.PURPOSE_ID;
                    condition.ORDER_BY = " PERIOD DESC ";

                    InventoryDetailHelper.CreateConditionFromSettings(invDetailNew, settings, ref condition);

                    List<INVENTORYDETAIL> lst = InventoryDetailHelper.GetList(condition, 99999);
                    
                    condToOne = new INVENTORYSEARCHCONDTION();
                    condToOne.ITEM_CODE = invDetailNew.ITEM_CODE;
                    condToOne.LOC_CODE = invDetailNew.LOC_CODE;
                    condToOne.PURPOSE_ID = invDetailNew.PURPOSE_ID;
                    condToOne.ORDER_BY = " PERIOD DESC ";

                    int updateRs = 0;
                    // The PERIOD DESC order is what makes this the latest stored header when
                    // several periods exist.
                    inventory = InventoryHelper.GetOne(condToOne);

                    if (inventory != null)
                    {
                        //gan totoal period cu vao first
                        inventory.INV_FIRST_QTY = inventory.INV_QTY;
                        // The closing balance becomes the opening balance, for example INV_QTY 40
                        // becomes INV_FIRST_QTY 40. Movement columns are zeroed, so the new period
                        // starts with only the carried balance.
                        inventory.INV_FIRST_VALUE = inventory.INV_VALUE;
                        inventory.IMP_QTY = 0;
                        inventory.IMP_VALUE = 0;
                        inventory.EXP_QTY = 0;
                        inventory.EXP_VALUE = 0;
                        inventory.TMP_QTY = 0;
                        inventory.TMP_VALUE = 0;

                        //gan bang thang hien tai                                                
                        inventory.PERIOD = NumberUtil.TryParseInt(DateTimeConvert.GetDate(System.DateTime.Today,"yyyyMM"),0);
                        // The old header object is reused as the new period's row, with today's
                        // period, LAST_PERIOD equal to it, and a fresh INV_REF. New details link
                        // to this new reference, not to the old row.
                        inventory.LAST_PERIOD = inventory.PERIOD;
                        //tao total period moi
                        inventory.INV_REF = InventoryHelper.GetNewInvRef();
                        
                        // The delta is applied before the insert, so the inserted header already
                        // includes this movement.
                        InventoryHelper.CalcInvEx(ref inventory, invMstNew, 1, mType);

                        //insert vao csdl
                        int insertRs = InventoryHelper.Insert(inventory);                        
                        // After the insert, the summary columns are set to "," and updateFields is
                        // emptied. The final header Update writes only LAST_PERIOD and the columns
                        // ProcessedChangeValue names, and it refills each of those columns first.
                        inventory.STACK_ID = ",";
                        inventory.STACK_NAME = ",";
                        inventory.MADEIN_ID = ",";
                        inventory.MADEIN_NAME = ",";
                        inventory.COLOR_NAME = ",";
                        inventory.COLOR_CODE = ",";
                        inventory.FAC_NAME = ",";
                        inventory.FAC_NAME_NOSIGN = ",";
                        inventory.COLOR_NAME_NOSIGN = ",";
                        inventory.STACK_NAME_NOSIGN = ",";
                        inventory.MADEIN_NAME_NOSIGN = ",";
                        inventory.MODEL_NAME = ",";
                        inventory.SERIAL = ",";
                        inventory.SIZE = ",";
                        updateFields = "";

                        // A failed header insert is logged, and 0 is returned.
                        if (insertRs > 0)
                        {
                            if (lst != null && lst.Count > 0)
                            {
                                // Only the latest period's details carry over; the earlier ones
                                // are already in it.
                                int lastPeriod = lst[0].PERIOD;
                                // Example: rows of periods P2, P2, P1 keep only the two P2 rows.
                                lst = lst.Where(x => x.PERIOD == lastPeriod).ToList();
                                int dem = 0;
                                // The sort order is cleared because both conditions are reused
                                // below as update filters.
                                condToOne.ORDER_BY = "";
                                condition.ORDER_BY = "";
                                // Each detail of the latest period is inserted again as a new row
                                // of the current period. Its closing balance becomes the opening
                                // balance and its movement columns are zeroed; the old rows stay
                                // as they were.
                                foreach (INVENTORYDETAIL detail in lst)
                                {
                                    //gan totoal peroid cu vao first
                                    detail.INV_FIRST_QTY = detail.INV_QTY;
                                    detail.INV_FIRST_VALUE = detail.INV_VALUE;
                                    detail.IMP_QTY = 0;
                                    detail.IMP_VALUE = 0;
                                    detail.EXP_QTY = 0;
                                    detail.EXP_VALUE = 0;
                                    detail.TMP_QTY = 0;
                                    detail.TMP_VALUE = 0;
                                    detail.PERIOD = inventory.PERIOD;
                                    detail.LAST_PERIOD = detail.PERIOD;
                                    detail.INV_DETAIL_ID = CurrentIdentity(1);
                                    //tao total period moi;
                                    detail.INV_REF = inventory.INV_REF;

                                    // Only the first tracked attribute decides whether this row
                                    // receives the movement, in the order colour, factory,
                                    // made-in, mfg date, model, serial, size, stack, barcode.
                                    // Later tracked attributes are not compared. Nulls compare as
                                    // empty, factory ids compare as strings, and model compares
                                    // MODEL rather than MODEL_NAME. With nothing tracked, every
                                    // row matches. Example: with colour and size tracked, a Red
                                    // row still gets a Red movement even if the sizes differ.
                                    if (settings.INVENTORY_COLOR > 0 ? (detail.COLOR_CODE ?? "") == (invDetailNew.COLOR_CODE ?? "") :
                                        settings.INVENTORY_FAC > 0 ? string.Concat(detail.FAC_ID) == string.Concat(invDetailNew.FAC_ID) :
                                        settings.INVENTORY_MADEIN > 0 ? (detail.MADEIN_ID ?? "") == (invDetailNew.MADEIN_ID ?? "") :
                                        settings.INVENTORY_MFG > 0 ? (detail.MFG_DATE ?? "") == (invDetailNew.MFG_DATE ?? "") :
                                        settings.INVENTORY_MODEL > 0 ? (detail.MODEL ?? "") == (invDetailNew.MODEL ?? "") :
                                        settings.INVENTORY_SERIA > 0 ? (detail.SERIAL ?? "") == (invDetailNew.SERIAL ?? "") :
                                        settings.INVENTORY_SIZE > 0 ? (detail.SIZE ?? "") == (invDetailNew.SIZE ?? "") :
                                        settings.INVENTORY_STACK > 0 ? (detail.STACK_ID ?? "") == (invDetailNew.STACK_ID ?? "") :
                                        settings.INVENTORY_BARCODE > 0 ? (detail.BARCODE ?? "") == (invDetailNew.BARCODE ?? "") :
                                        true)
                                    {
                                        // A matching row gets the delta and the item master data.
                                        // A non-matching row is still inserted, carrying just the
                                        // balance it brought forward.
                                        CalcInvEx(detail, invDetailNew, 1, mType);
                                        detail.CAT_NAME = invDetailNew.CAT_NAME;
                                        detail.FAC_NAME = invDetailNew.FAC_NAME;
                                        detail.DEV_NAME = invDetailNew.DEV_NAME;
                                        detail.CAT_ID = invDetailNew.CAT_ID;
                                        detail.FAC_ID = invDetailNew.FAC_ID;
                                        detail.DEV_ID = invDetailNew.DEV_ID;
                                        detail.BARCODE = invDetailNew.BARCODE;
                                        detail.STACK_ID = invDetailNew.STACK_ID;
                                        detail.STACK_NAME = invDetailNew.STACK_NAME;
                                        detail.ITEM_NAME = invDetailNew.ITEM_NAME;
                                        detail.ITEM_NAME_NOSIGN = invDetailNew.ITEM_NAME_NOSIGN;
                                        detail.MODEL_NAME = invDetailNew.MODEL_NAME;
                                        detail.SPECIFICATION = invDetailNew.SPECIFICATION;
                                        detail.DESCRIPTN = invDetailNew.DESCRIPTN;                                        
                                        detail.IMAGE = invDetailNew.IMAGE;
                                        detail.WEIGHT = invDetailNew.WEIGHT;
                                    }

                                    // Each row is inserted and then has LAST_PERIOD written
                                    // through the filter that loaded lst. dem counts only the rows
                                    // where both steps succeeded.
                                    int us = InventoryDetailHelper.Insert(detail);
                                    if (us > 0)
                                    {
                                        us = InventoryDetailHelper.Update(detail, new string[] { "LAST_PERIOD" }, false,condition);

                                        if (us == 0) TN.ComLib.File.Log.Write("UpdateInventoryEx", "Khong update duoc LAST_PERIOD INVENTORYDETAIL");
                                        else dem++;
                                    }
                                    else TN.ComLib.File.Log.Write("UpdateInventoryEx", "Khong insert duoc INVENTORYDETAIL");
                                }

                                // The header is finished only when every carried row succeeded.
                                // Otherwise it stays as inserted, and the partial count is
                                // returned.
                                if (dem == lst.Count)
                                {
                                    ProcessedChangeValue(invDetailNew, ref inventory, ref updateFields);

                                    // Trim removes the leading comma, so
                                    // ",STACK_ID,STACK_NAME,STACK_NAME_NOSIGN,LAST_PERIOD" becomes
                                    // four column names.
                                    updateFields += ",LAST_PERIOD";
                                    dem = InventoryHelper.Update(inventory, updateFields.Trim(',').Split(','), false, condToOne);
                                    if (dem == 0)
                                    {
                                        TN.ComLib.File.Log.Write("UpdateInventoryEx", "Khong insert duoc INVENTORYDETAIL");
                                    }
                                }

                                // The result is the header update count when every row succeeded,
                                // otherwise the number of carried rows.
                                updateRs = dem;
                            }
                            else
                            {
                                // With no earlier details, the header just inserted is deleted
                                // again. InsertNewInv then builds the header and detail from the
                                // movement alone.
                                if (InventoryHelper.Delete("ID", inventory.ID.ToString()) > 0)
                                    updateRs = InsertNewInv(ref invDetailNew, ref  invMstNew);
                            }
                        }
                        else TN.ComLib.File.Log.Write("UpdateInventoryEx", "Khong update LAST_PERIOR duoc INVENTORY");
                    }
                    else
                    {
                        //delete all if exists, then insert one new header and detail
                        if (lst != null && lst.Count > 0)
                        {
                            // No earlier header exists. Every earlier detail of this variant is
                            // deleted, and InsertNewInv is attempted after each successful delete
                            // until one attempt returns nonzero. With no earlier details it runs
                            // once directly.
                            foreach (INVENTORYDETAIL oitem in lst)
                            {
                                int scheck=InventoryDetailHelper.Delete("ID", oitem.ID.ToString());
                                if ( scheck > 0 && updateRs == 0)
                                {
                                    updateRs= updateRs+ InsertNewInv(ref invDetailNew, ref  invMstNew);
                                }
                            }
                        }
                        else
                            updateRs = InsertNewInv(ref invDetailNew, ref  invMstNew);
                    }

                    return updateRs;
                }
            }
            catch (Exception exp)
            {
                TN.ComLib.File.Log.Write("UpdateInventory", exp.Source, exp.Message, exp.StackTrace);
                return 0;
            }
        }

        /// <summary>
        /// Joins values as ",A,B," so each value is enclosed by commas; a null or empty array gives
        /// "". Null elements become empty entries, so {A, null} gives ",A,,".
        /// </summary>
        private static string JoinFromArr(object[] arr)
        {
            string result = "";
            if (arr != null && arr.Length>0)
            {
                result = "," + string.Join(",", arr) + ",";
            }

            return result;
        }

        /// <summary>
        /// Creates a fresh header and detail for a variant with no history. The opening balance is
        /// the import columns, both rows share a new INV_REF, and the header is inserted first.
        /// Returns 1 only if both inserts succeed, and replaces inv through ref with a header built
        /// from the detail.
        /// </summary>
        private static int InsertNewInv(ref INVENTORYDETAIL invDetail,ref INVENTORY inv)
        {
            int updateRs = 0;
            invDetail.INV_QTY = invDetail.IMP_QTY;
            invDetail.INV_VALUE = invDetail.IMP_VALUE;

            invDetail.LAST_PERIOD = invDetail.PERIOD;
            invDetail.INV_DETAIL_ID = CurrentIdentity(1);
            inv = invDetail.Copy2Hdr(",");

            //khong co bat cu item nao co du loai luu kho
            //neu khong co 1 item nao ton tai thi tao inventory moi
            //Tu sinh inv_ref moi
            inv.INV_REF = InventoryHelper.GetNewInvRef();
            //luu xuong csdl trang thai thanh cong
            if (InventoryHelper.Insert(inv) > 0)
            {
                invDetail.INV_REF = inv.INV_REF;
                // If the detail insert fails, the header stays inserted and 0 is returned.
                if (InventoryDetailHelper.Insert(invDetail) == 0)
                {
                    TN.ComLib.File.Log.Write("UpdateInventoryEx", "Khong insert duoc INVENTORYDETAIL");
                }
                else updateRs = 1;
            }
            else
            {
                TN.ComLib.File.Log.Write("UpdateInventoryEx", "Khong insert duoc INVENTORY");
            }

            return updateRs;
        }

        private static void CalcInvEx(INVENTORYDETAIL invDetail, INVENTORYDETAIL invDetailNew, int delta, string mntType)
        {
            switch (mntType.ToUpper())
            {
                case "I":
                    invDetail.IMP_QTY += invDetailNew.IMP_QTY;
                    invDetail.IMP_VALUE += invDetailNew.IMP_VALUE;
                    invDetail.INV_QTY += invDetailNew.IMP_QTY;
                    invDetail.INV_VALUE += invDetailNew.IMP_VALUE;
                    invDetail.LAT_PRICE = invDetailNew.LAT_PRICE;
                    break;
                case "E":
                    invDetail.EXP_QTY += invDetailNew.EXP_QTY;
                    invDetail.EXP_VALUE += invDetailNew.EXP_VALUE;
                    invDetail.INV_QTY -= invDetailNew.EXP_QTY;
                    invDetail.INV_VALUE -= invDetailNew.EXP_VALUE;
                    break;
                case "T":
                    invDetail.TMP_QTY += invDetailNew.TMP_QTY;
                    invDetail.TMP_VALUE += invDetailNew.TMP_VALUE;
                    invDetail.INV_QTY -= invDetailNew.TMP_QTY;
                    invDetail.INV_VALUE -= invDetailNew.TMP_VALUE;
                    break;
                case "B":
                    invDetail.TMP_QTY += invDetailNew.TMP_QTY;
                    invDetail.TMP_VALUE += invDetailNew.TMP_VALUE;
                    invDetail.INV_QTY -= invDetailNew.TMP_QTY;
                    invDetail.INV_VALUE -= invDetailNew.TMP_VALUE;
                    break;
                case "R":
                    invDetail.TMP_QTY -= invDetailNew.TMP_QTY;
                    invDetail.TMP_VALUE -= invDetailNew.TMP_VALUE;
                    invDetail.INV_QTY += invDetailNew.TMP_QTY;
                    invDetail.INV_VALUE += invDetailNew.TMP_VALUE;
                    break;
                case "O":
                    invDetail.EXP_QTY += invDetailNew.EXP_QTY;
                    invDetail.EXP_VALUE += invDetailNew.EXP_VALUE;
                    invDetail.TMP_QTY -= invDetailNew.EXP_QTY;
                    invDetail.TMP_VALUE -= invDetailNew.EXP_VALUE;
                    break;
                default:
                    break;
            }

            // Negative results are floored at 0: a balance of 5 minus an export of 8 gives 0, not
            // -3. The import and export totals are not floored.
            if (invDetail.INV_QTY < 0) invDetail.INV_QTY = 0;
            if (invDetail.INV_VALUE < 0) invDetail.INV_VALUE = 0;
            if (invDetail.TMP_QTY < 0) invDetail.TMP_QTY = 0;
            if (invDetail.TMP_VALUE < 0) invDetail.TMP_VALUE = 0;

            // The date, prices and master data are overwritten on every call, whatever the
            // movement type.
            invDetail.UPDATED = DateTimeConvert.GetDate(System.DateTime.Today, "yyyyMMdd");
            invDetail.STD_PRICE = invDetailNew.STD_PRICE;
            invDetail.AVE_PRICE = invDetailNew.AVE_PRICE;

            invDetail.CAT_NAME = invDetailNew.CAT_NAME;
            invDetail.FAC_NAME = invDetailNew.FAC_NAME;
            invDetail.FAC_NAME_NOSIGN = ConvertUtil.UnicodeToNoSign(invDetailNew.FAC_NAME);
            invDetail.DEV_NAME = invDetailNew.DEV_NAME;
            invDetail.CAT_ID = invDetailNew.CAT_ID;
            invDetail.FAC_ID = invDetailNew.FAC_ID;
            invDetail.DEV_ID = invDetailNew.DEV_ID;
            invDetail.ITEM_NAME = invDetailNew.ITEM_NAME;
            invDetail.ITEM_NAME_NOSIGN = invDetailNew.ITEM_NAME_NOSIGN;
            invDetail.MODEL_NAME = invDetailNew.MODEL_NAME;            
            invDetail.DESCRIPTN = invDetailNew.DESCRIPTN;
            invDetail.WEIGHT = invDetailNew.WEIGHT;
            invDetail.BARCODE = invDetailNew.BARCODE;
        }

        /// <summary>
        /// Computes the weighted average unit price after an incoming movement, with quantities and
        /// values scaled by PRICE_BY_VALUE. Example: stored INV_VALUE 1000 and INV_QTY 10 with
        /// PRICE_BY_VALUE 1, plus 5 incoming at LAT_PRICE 130, give ivalue 650 and iqty 5, so the
        /// result is 1650/15 = 110. Returns 0 when mvm or settings is null.
        /// </summary>
        public static decimal CalcAvePrice(MOVEMENTS mvm, INVSETTINGS settings)
        {
            if (mvm == null || settings == null) return 0;
            decimal ivalue = (decimal)mvm.QUANTITY * mvm.LAT_PRICE * mvm.PRICE_BY_VALUE;
            double iqty = mvm.QUANTITY * (float)mvm.PRICE_BY_VALUE;
            //Tinh gia binh quan
            INVENTORYDETAILSEARCHCONDTION condition = new INVENTORYDETAILSEARCHCONDTION();
            condition.ITEM_CODE = mvm.ITEM_CODE;
            condition.PERIOD = mvm.PERIOD;
            condition.LOC_CODE = mvm.LOC_CODE;
            condition.PURPOSE_ID = mvm.PURPOSE_ID;

            InventoryDetailHelper.CreateConditionFromSettings(mvm.Copy2InvDetail() , settings, ref condition);

            // The stored row is searched in the movement's own period, with the tracked attribute
            // filters applied.
            INVENTORYDETAIL invDetail = InventoryDetailHelper.GetOne(condition);

            // With no stored row the result is ivalue/iqty, which equals LAT_PRICE when
            // PRICE_BY_VALUE is nonzero. The division is decimal, so a zero denominator throws
            // DivideByZeroException, and this method has no catch.
            if (invDetail != null) return (invDetail.INV_VALUE + ivalue) / (decimal)(invDetail.INV_QTY * (double)invDetail.PRICE_BY_VALUE + iqty);
            else return (ivalue / (decimal)iqty);
        }

        public static float GetLastInventoryByItemCode(string itemCode, string locCode, int purposeId, string condition)
        {
            try
            {
                // Item and location are escaped. The condition text fills {3} as given, so it must
                // be empty or a fragment that continues the WHERE clause.
                INVENTORYDETAIL detail = GetOne(string.Format(SQL_GETLASTINVENTORYDETAILBYITEMCODE, SqlValue.Escape(itemCode), SqlValue.Escape(locCode), purposeId, condition));

                if (detail != null)
                {
                    // Returns the balance of the matching row. No row, or a logged exception,
                    // gives 0.
                    return detail.INV_QTY;
                }
            }
            catch (Exception exp)
            {
                TN.ComLib.File.Log.Write("GetLastInventoryByItemCode", exp.Source, exp.Message, exp.StackTrace);
                return 0;
            }            
            return 0;
        }

        /// <summary>
        /// Returns the average price of the variant's most recently updated detail across all
        /// periods. Returns 0 when there is no such row or when mvm or settings is null.
        /// </summary>
        public static decimal GetAVEPRICE(MOVEMENTS mvm, INVSETTINGS settings)
        {
            if (mvm == null || settings == null) return 0;
            INVENTORYDETAILSEARCHCONDTION condition = new INVENTORYDETAILSEARCHCONDTION();
            condition.ITEM_CODE = mvm.ITEM_CODE;
            condition.LOC_CODE = mvm.LOC_CODE;
            condition.PURPOSE_ID = mvm.PURPOSE_ID;
            condition.ORDER_BY = "UPDATED DESC";


            CreateConditionFromSettings(mvm.Copy2InvDetail(), settings, ref condition);

            List<INVENTORYDETAIL> lst = GetList(condition,"proSearchInventory");
            // Rows come back newest UPDATED first because of the sort order, so the first row is
            // the latest.
            if (lst != null && lst.Count > 0)
            {
                return lst[0].AVE_PRICE;
            }
            return 0;
        }
    }
}
