/*
 * Applies one movement to the per-stack stock row keyed by item, location, stack and purpose. It
 * first takes the item's name from the item record, then loads the stack row. An existing row has
 * its names refreshed and its quantity moved up or down by movement type. A row that falls to zero
 * is deleted, and its stack is then dropped from the stack lists of the matching INVENTORY row. A
 * positive quantity is updated in place. A missing row is created only for movement types that
 * don't take stock away.
 */
using System;
using System.Collections.Generic;
using INV.Model;
using TN.ComLib;
using TN.ComLib.DB;
using TN.ComLib.File;

namespace INV.Business
{
    /// <summary>
    /// Performs application logic for StackInventory
    /// </summary>
    public class StackInventoryHelper: CommonHelper<STACKINVENTORY>
    {
        /// <summary>
        /// Returns the result of the insert, update or delete. It returns 0 when the movement or
        /// its type is missing, when the stack would go below zero, or when an exception is caught
        /// and logged.
        /// </summary>
        public static int UpdateStackInventory(MOVEMENTS mvmnt)
        {
            if (mvmnt == null || string.IsNullOrEmpty(mvmnt.MVMNT_TYPE))
            {
                return 0;
            }
            try
            {
                // When the item record exists, the movement's own ITEM_NAME is overwritten from
                // it, so both the stack row and the caller's object carry that name.
                ITEMS item = CommonHelper<ITEMS>.GetOne(new ITEMSEARCHCONDITION() {ITEM_CODE = mvmnt.ITEM_CODE});
                if (item != null)
                {
                    mvmnt.ITEM_NAME = item.ITEM_NAME;
                }
                // A stack row is identified by the four keys together; the same keys drive the
                // later Delete and Update.
                STACKINVENTORY invst = GetOne(new STACKINVENTORYSEARCHCONDITION()
                            {
                                ITEM_CODE = mvmnt.ITEM_CODE,
                                LOC_CODE = mvmnt.LOC_CODE,
                                STACK_ID = mvmnt.STACK_ID,
                                PURPOSE_ID = mvmnt.PURPOSE_ID
                            });
                if (invst != null)
                {
                    const string strUpdFields = "ITEM_NAME,PURPOSE_NAME,STACK_NAME,LOC_NAME,QUANTITY";
                    invst.ITEM_NAME = mvmnt.ITEM_NAME;
                    invst.PURPOSE_NAME = mvmnt.PURPOSE_NAME;
                    invst.LOC_NAME = mvmnt.LOC_NAME;
                    invst.STACK_NAME = mvmnt.STACK_NAME;

                    switch (mvmnt.MVMNT_TYPE.ToUpper())
                    {
                        case "I":
                            invst.QUANTITY += (int)mvmnt.QUANTITY;
                            break;
                        case "E":
                            invst.QUANTITY -= (int)mvmnt.QUANTITY;
                            break;
                        case "T":
                        case "B":
                            invst.QUANTITY -= (int)mvmnt.QUANTITY;
                            break;
                        case "R":
                            invst.QUANTITY += (int)mvmnt.QUANTITY;
                            break;
                        case "O":
                            break;
                    }
                    int nRet = 0;
                    // At exactly zero the stack row is deleted rather than kept empty.
                    if (invst.QUANTITY == 0)
                    {
                        nRet = Delete(new[] { "ITEM_CODE", "LOC_CODE", "PURPOSE_ID", "STACK_ID" }, 
                                      new[] { mvmnt.ITEM_CODE, mvmnt.LOC_CODE, mvmnt.PURPOSE_ID + "", mvmnt.STACK_ID });
                        if (nRet > 0)
                        {
                            List<INVENTORY> listInv = CommonHelper<INVENTORY>.GetList(new INVSEARCHCONDTION(){ITEM_CODE = mvmnt.ITEM_CODE, LOC_CODE = mvmnt.LOC_CODE, PURPOSE_ID = mvmnt.PURPOSE_ID}, "proSearchInventory", 1, 100);
                            if (listInv != null && listInv.Count > 0)
                            {
                                // STACK_ID and STACK_NAME hold comma-wrapped lists, so replacing
                                // ,X, with a single comma drops this stack: ,S1,S2, minus S2
                                // leaves ,S1,. Only the first inventory row returned is changed,
                                // and only after the delete reported success.
                                listInv[0].STACK_ID = listInv[0].STACK_ID.Replace("," + mvmnt.STACK_ID.Trim() + ",", ",");
                                listInv[0].STACK_NAME = listInv[0].STACK_NAME.Replace("," + mvmnt.STACK_NAME.Trim() + ",", ",");
                                CommonHelper<INVENTORY>.Update(listInv[0], new[] { "STACK_ID", "STACK_NAME" }, false, "ID", listInv[0].ID + "");
                            }
                        }

                    }
                    else if (invst.QUANTITY > 0)
                    {
                        // A positive quantity writes back only the five listed fields. A negative
                        // one writes nothing and returns 0.
                        nRet = Update(invst, strUpdFields.Split(','), false, 
                                      new[] { "ITEM_CODE", "LOC_CODE", "PURPOSE_ID", "STACK_ID" }, 
                                      new[] { mvmnt.ITEM_CODE, mvmnt.LOC_CODE, mvmnt.PURPOSE_ID+"", mvmnt.STACK_ID});
                    }

                    return nRet;
                }
                else
                {
                    // No stack row exists yet. An export, transfer or break has nothing to take
                    // from it, so, as when a stack would go below zero, nothing is written;
                    // otherwise one is created with the movement quantity.
                    string mType = mvmnt.MVMNT_TYPE.ToUpper();
                    if (mType == "E" || mType == "T" || mType == "B")
                    {
                        return 0;
                    }
                    invst = new STACKINVENTORY();
                    invst.ID = CurrentIdentity(1);
                    invst.STACK_ID = mvmnt.STACK_ID;
                    invst.STACK_NAME = mvmnt.STACK_NAME;
                    invst.ITEM_NAME = mvmnt.ITEM_NAME;
                    invst.ITEM_CODE = mvmnt.ITEM_CODE;
                    invst.PURPOSE_ID = mvmnt.PURPOSE_ID;
                    invst.PURPOSE_NAME = mvmnt.PURPOSE_NAME;
                    invst.LOC_CODE = mvmnt.LOC_CODE;
                    invst.LOC_NAME = mvmnt.LOC_NAME;
                    invst.QUANTITY = (int) mvmnt.QUANTITY;
                    return Insert(invst);
                }
            }
            catch (Exception e)
            {
                Log.Write("UpdateStackInventory", e.Source, e.Message, e.StackTrace);
                return 0;
            }
        }
        /// <summary>
        /// Contructor
        /// </summary>
        public StackInventoryHelper()
        { 
        }
        #region Redefine
        #endregion
    }
}
