/*
 * Checks how the INV business helpers pick item prices, count overlapping price rows, read price
 * factors, store device models and round-trip master data rows, using tables emptied with Db.Clear
 * before rows are inserted. Each lookup assertion depends on the rows inserted just above it. All
 * master data goes through RoundTrip, which drives insert, fetch, update and delete on
 * CommonHelper<T>. The last test converts quantities, prices and sizes between numbers and text in
 * "vi" or "en" digit grouping.
 */
using System.Linq;
using INV.Business;
using INV.Model;
using SYS.Model;
using TN.ComLib;
using Xunit;

namespace INV.Tests
{
    /// <summary>
    /// Prices, models, master data and numbers in the user's language.
    /// </summary>
    public class PriceAndMasterDataTests
    {
        #region Price lists
        /// <summary>
        /// Every row shares the 2026 approval window and price code 1. Rows differ only by item,
        /// quantity range, price and the optional branch, factory, origin and colour keys, which
        /// are null by default.
        /// </summary>
        private static void AddPrice(string item, float from, float to, decimal price, string branch = null, string fac = null, string madeIn = null, string color = null)
        {
            ItemsPriceHelper.Insert(new ITEMSPRICE { ITEM_CODE = item, QTY_FROM = from, QTY_TO = to, APPROVED_DATE_FROM = "20260101", APPROVED_DATE_TO = "20261231", PRICE_CODE = 1, PRICE = price, BRANCH_ID = branch, FAC_ID = fac, MADEIN_ID = madeIn, COLOR_CODE = color });
        }

        /// <summary>
        /// Item A is priced at 100 for quantities 1–10, at 90 for 11–100, and at 95 for 1–10 at
        /// BR1. Item B is priced at 50 with F1/VN/RED and at 60 with F2/JP/BLUE.
        /// </summary>
        [Fact]
        public void PriceLists()
        {
            Db.Clear("INV_ITEMSPRICE");
            AddPrice("A", 1, 10, 100);
            AddPrice("A", 11, 100, 90);
            AddPrice("A", 1, 10, 95, "BR1");
            AddPrice("B", 1, 10, 50, null, "F1", "VN", "RED");
            AddPrice("B", 1, 10, 60, null, "F2", "JP", "BLUE");

            // Quantity 5 with no branch yields 100 from the branch-less row, not BR1's 95.
            Assert.Equal(100m, ItemsPriceHelper.GetItemsPrice("A", 5, 20261213, 1));
            Assert.Equal(90m, ItemsPriceHelper.GetItemsPrice("A", 50, 20261213, 0));
            Assert.Equal(95m, ItemsPriceHelper.GetItemsPrice("A", 5, 20261213, 1, "BR1"));
            // A branch of "0" is expected to give the same 100 as no branch.
            Assert.Equal(100m, ItemsPriceHelper.GetItemsPrice("A", 5, 20261213, 1, "0"));
            // Quantity 500 lies past every range, whose highest QTY_TO is 100. The date 20270101
            // lies after APPROVED_DATE_TO. Both lookups expect 0 when nothing matches.
            Assert.Equal(0m, ItemsPriceHelper.GetItemsPrice("A", 500, 20261213, 1));
            Assert.Equal(0m, ItemsPriceHelper.GetItemsPrice("A", 5, 20270101, 1));

            // The Ex lookup also filters by factory, origin and colour. F2 gives 60 and VN with
            // RED gives 50. F1 with JP fits no single row, so it gives 0.
            Assert.Equal(60m, ItemsPriceHelper.GetItemsPriceEx("B", 5, 20261213, 1, "", "F2"));
            Assert.Equal(50m, ItemsPriceHelper.GetItemsPriceEx("B", 5, 20261213, 0, "", "", "VN", "RED"));
            Assert.Equal(0m, ItemsPriceHelper.GetItemsPriceEx("B", 5, 20261213, 1, "", "F1", "JP"));
            Assert.Equal(95m, ItemsPriceHelper.GetItemsPriceEx("A", 5, 20261213, 1, "BR1"));

            // Quantities 5–20 and dates 20261201–20270131 overlap all three A rows, including the
            // BR1 row. The count is therefore 3 even though the condition names no branch.
            ITEMSPRICESEARCHCONDITION overlap = new ITEMSPRICESEARCHCONDITION { ITEM_CODE = "A", PRICE_CODE = 1, QTY_FROM = 5, QTY_TO = 20, APPROVED_DATE_FROM = "20261201", APPROVED_DATE_TO = "20270131" };
            Assert.Equal(3, ItemsPriceHelper.CheckExistsPrice(overlap));
            // The fractional bound is checked under Db.WithDecimalComma and must give the same
            // count, however the culture writes 5.5.
            overlap.QTY_FROM = 5.5f;
            Db.WithDecimalComma(() => Assert.Equal(3, ItemsPriceHelper.CheckExistsPrice(overlap)));
            overlap.QTY_FROM = 200;
            overlap.QTY_TO = 300;
            Assert.Equal(0, ItemsPriceHelper.CheckExistsPrice(overlap));
            // Only B's F1 row counts, because the factory filter excludes the F2 row.
            Assert.Equal(1, ItemsPriceHelper.CheckExistsPrice(new ITEMSPRICESEARCHCONDITION { ITEM_CODE = "B", PRICE_CODE = 1, QTY_FROM = 0, QTY_TO = 50, APPROVED_DATE_FROM = "20250101", APPROVED_DATE_TO = "20271231", FAC_ID = "F1" }));
            Assert.Equal(0, ItemsPriceHelper.CheckExistsPrice(null));
        }

        /// <summary>
        /// The test expects the named field's value when it is positive. Otherwise it expects 1:
        /// for a null item, an unset field, a negative value or an empty field name.
        /// </summary>
        [Fact]
        public void PriceFactors()
        {
            Assert.Equal(2.5m, ItemsHelper.GetPriceByValue(new ITEMS { WEIGHT = 2.5m }, "WEIGHT"));
            Assert.Equal(1m, ItemsHelper.GetPriceByValue(new ITEMS { WEIGHT = 2.5m }, "VOLUME"));
            Assert.Equal(1m, ItemsHelper.GetPriceByValue(null, "WEIGHT"));
            Assert.Equal(3m, MovementHelper.GetPriceByValue(new MOVEMENTS { PRICE_BY_VALUE = 3 }, "PRICE_BY_VALUE"));
            Assert.Equal(1m, MovementHelper.GetPriceByValue(new MOVEMENTS { PRICE_BY_VALUE = -3 }, "PRICE_BY_VALUE"));
            Assert.Equal(1m, MovementHelper.GetPriceByValue(new MOVEMENTS { PRICE_BY_VALUE = 3 }, ""));
        }
        #endregion

        #region Models
        [Fact]
        public void DeviceModels()
        {
            Db.Clear("INV_MODELS");
            // The "99" passed as MODEL_CODE is not kept. Lookups below expect codes that follow
            // insert order: "1" for the first row and "3" for the third.
            Assert.Equal(1, ModelHelper.InsertModel(new MODELS { CAT_CODE = "1", FAC_CODE = "2", DEV_CODE = "3", MODEL_NAME = "M1", MODEL_CODE = "99" }));
            Assert.Equal(1, ModelHelper.InsertModel(new MODELS { CAT_CODE = "1", FAC_CODE = "2", DEV_CODE = "4", MODEL_NAME = "M2" }));
            // A name containing an apostrophe must be stored and then found by its exact name.
            Assert.Equal(1, ModelHelper.InsertModel(new MODELS { CAT_CODE = "1", FAC_CODE = "2", DEV_CODE = "3", MODEL_NAME = "M'3" }));

            Assert.Equal("1", ModelHelper.GetModelByModelName("M1").Single().MODEL_CODE);
            Assert.Equal("3", ModelHelper.GetModelByModelName("M'3").Single().MODEL_CODE);
            Assert.Empty(ModelHelper.GetModelByModelName(""));
            // The numeric arguments match the string category, factory and device columns. M1 and
            // M'3 come back in insert order, while M2 (device 4) and the absent device 5 are left
            // out.
            Assert.Equal(new[] { "M1", "M'3" }, ModelHelper.GetModels(1, 2, 3).Select(x => x.MODEL_NAME));
            Assert.Empty(ModelHelper.GetModels(1, 2, 5));
        }
        #endregion

        #region Master data
        /// <summary>
        /// Inserts the row, finds it with the condition, changes one field and deletes it, all
        /// through the calls that each typed helper inherits from CommonHelper&lt;T&gt;.
        /// </summary>
        private static void RoundTrip<T>(T row, object condition, string field, object value) where T : new()
        {
            // The table to clear is whatever a fresh T returns from ToString().
            Db.Clear(new T().ToString());
            Assert.Equal(1, CommonHelper<T>.Insert(row));
            // The same condition rereads the row after the update, so it must match both before
            // and after the change. This is why callers filter on other columns, or use IN lists
            // that hold both the old and new values.
            T found = CommonHelper<T>.GetOne(condition);
            Assert.NotNull(found);
            string id = ModelUtil.GetValueAt(found, "ID").ToString();
            // The value must have the property's exact type, because the Assert.Equal below
            // compares boxed objects and a boxed int 8 does not equal 8m.
            typeof(T).GetProperty(field).SetValue(found, value);
            // Only the listed field is written, on the row whose "ID" equals id. Exactly one row
            // must change.
            Assert.Equal(1, CommonHelper<T>.Update(found, new[] { field }, false, "ID", id));
            Assert.Equal(value, ModelUtil.GetValueAt(CommonHelper<T>.GetOne(condition), field));
            Assert.Equal(1, CommonHelper<T>.Delete("ID", id));
            Assert.Null(CommonHelper<T>.GetOne(condition));
        }

        /// <summary>
        /// Each condition finds its row through its type's filter: exact values, comma-separated
        /// _IN lists, a partial _OR name ("lý" inside "Đại lý"), or an "I%" pattern.
        /// </summary>
        [Fact]
        public void MasterDataThroughTheTypedHelpers()
        {
            RoundTrip(new CATEGORIES { CATEGORYID = 7, CATEGORYNAME = "Điện tử" }, new CATEGORYSEACHCONDITION { CATEGORYNAME = "Điện tử" }, "CATEGORYID", 8);
            RoundTrip(new DEVICES { DEVICEID = "D1", DEVICENAME = "Máy in", CATEGORYID = 7 }, new DEVICESEACHCONDITION { DEVICEID = "D1", CATEGORYID = 7 }, "DEVICENAME", "Máy quét");
            RoundTrip(new DEVICESMANUFACTURER { DEVICEID = "D1", MANUFACTURE_ID = 2 }, new DEVICESMANUFACTURERSEACHCONDITION { MANUFACTURE_ID_IN = "1,2" }, "MODEL", "X1");
            RoundTrip(new MANUFACTURERS { MANUFACTURERID = 2, MANUFACTURERNAME = "Sony" }, new MANUFACTURERSEARCHCONDITION { MANUFACTURERID_IN = "2", MANUFACTURERNAME = "Sony" }, "TEMPLATENAME", "T1");
            RoundTrip(new LOCATIONS { LOC_CODE = "L1", LOC_NAME = "Kho 1" }, new LOCATIONSEACHCONDITION { LOC_CODE_IN = "L1,L2" }, "LOC_NAME", "Kho một");
            RoundTrip(new ITEMTYPES { ITEM_TYPE_CODE = "T1", ITEM_TYPE_NAME = "Loại 1", LANGUAGE = "vi" }, new ITEMTYPESEACHCONDITION { ITEM_TYPE_CODE = "T1" }, "ITEM_CODE_INCREMENT", 5);
            RoundTrip(new FIELDSDEF { TABLE_NAME = "INV_ITEMS", FIELD_NAME = "F1" }, new FIELDSDEFSEACHCONDITION { TABLE_NAME = "INV_ITEMS", FIELD_NAME = "F1" }, "ORDERING", 3);
            RoundTrip(new FIELDSDEFDEFAULT { TABLE_NAME = "INV_ITEMS", FIELD_NAME = "F1", ISDEFAULT = 1 }, new FIELDSDEFDEFAULTSEACHCONDITION { FIELD_NAME = "F1", ISDEFAULT = 1 }, "STATUS", 1);
            RoundTrip(new AGENTSCLIENT { AGENTID = "AG1", AGENTNAME = "Đại lý", PASSWORD = "pw", TYPE = 1 }, new AGENTCLIENTSEACHCONDITION { AGENTNAME_OR = "lý", TYPE = 1 }, "PASSWORD", "pw2");
            RoundTrip(new SERVICES { SERVICE_CODE = "S1", SERVICE_NAME = "Giao hàng", STATUS = 1 }, new SERVICESEARCHCONDITION { SERVICE_CODE = "S1", STATUS = 1 }, "PRICE", 15m);
            RoundTrip(new SPLITPRODUCTS { SPLIT_ID = 5, ITEM_CODE = "A", SPLIT_TYPE = 1 }, new SPLITPRODUCTSEARCHCONDITION { SPLIT_ID = 5, ITEM_CODE = "A" }, "LENGTH", 2.5m);
            RoundTrip(new SPLITPRODUCTSHDR { SPLIT_ID = 5, ITEM_CODE = "A" }, new SPLITPRODUCTSHDRSEARCHCONDITION { SPLIT_ID = 5 }, "NOTE", "ghi chú");
            // GROUP_ID_IN lists G2 as well as G1, because the update moves GROUP_ID to G2.
            RoundTrip(new LOCATIONSGROUP { LOC_ID = "L1", GROUP_ID = "G1" }, new LOCATIONGROUPSEARCHCONDITION { LOC_ID = "L1", GROUP_ID_IN = "G1,G2" }, "GROUP_ID", "G2");
            RoundTrip(new ITEMS { ITEM_CODE = "I1", ITEM_NAME = "Hàng 1" }, new ITEMSEARCHCONDITION { ITEM_CODE = "I%" }, "WEIGHT", 1.5m);
        }
        #endregion

        #region Numbers in the user's language
        [Fact]
        public void NumbersAsTheUserTypesThem()
        {
            // In "vi" form, dots group thousands and a comma marks decimals, so "1.234,5" becomes
            // 1234.5. An empty WEIGHT_STRVAL leaves WEIGHT at 7.
            MOVEMENTS mvmnt = new MOVEMENTS { QUANTITY_STRVAL = "1.234,5", LAT_PRICE_STRVAL = "1.234,5", WEIGHT_STRVAL = "", WEIGHT = 7 };
            mvmnt.SynStringVal2Number("vi");
            // Boxed values are compared, so QUANTITY must be a float and the other two must be
            // decimals.
            Assert.Equal(new object[] { 1234.5f, 1234.5m, 7m }, new object[] { mvmnt.QUANTITY, mvmnt.LAT_PRICE, mvmnt.WEIGHT });
            mvmnt.SynNumber2StringVal("en");
            // AVE_PRICE was never set and is rendered as "0".
            Assert.Equal(new[] { "1,234.5", "1,234.5", "7", "0" }, new[] { mvmnt.QUANTITY_STRVAL, mvmnt.LAT_PRICE_STRVAL, mvmnt.WEIGHT_STRVAL, mvmnt.AVE_PRICE_STRVAL });
            // With 0 decimals, 1234.5 rounds up to 1235, written as "1.235".
            mvmnt.SynNumber2StringVal("vi", 0);
            Assert.Equal("1.235", mvmnt.QUANTITY_STRVAL);

            // ITEMS reads the language from its own LANGUAGE property, so switching it to "vi"
            // re-renders 2000 as "2.000".
            ITEMS item = new ITEMS { LANGUAGE = "en", WEIGHT_STRVAL = "1,234.5", BASE_PRICE_STRVAL = "2,000" };
            item.SynStringVal2Number();
            Assert.Equal(new[] { 1234.5m, 2000m }, new[] { item.WEIGHT, item.BASE_PRICE });
            item.LANGUAGE = "vi";
            item.SynNumber2StringVal();
            Assert.Equal(new[] { "1.234,5", "2.000" }, new[] { item.WEIGHT_STRVAL, item.BASE_PRICE_STRVAL });

            // With no language given, "1.234,5" is still parsed in dot-grouping, comma-decimal
            // form.
            ITEMSPRICE price = new ITEMSPRICE { PRICE_STRVAL = "1.234,5", QTY_TO_STRVAL = "10" };
            price.SynStringVal2Number();
            Assert.Equal(new object[] { 1234.5m, 10f }, new object[] { price.PRICE, price.QTY_TO });
            price.SynNumber2StringVal("en");
            Assert.Equal(new[] { "1,234.5", "10" }, new[] { price.PRICE_STRVAL, price.QTY_TO_STRVAL });

            SPLITPRODUCTS split = new SPLITPRODUCTS { LENGTH_STRVAL = "1,234.5", REAL_WIDTH_STRVAL = "0.25", REAL_LENGTH_STRVAL = "3.75" };
            split.SynStringVal2Number("en");
            Assert.Equal(new[] { 1234.5m, 0.25m, 3.75m }, new[] { split.LENGTH, split.REAL_WIDTH, split.REAL_LENGTH });
            // A precision of 2 adds no padding: 1234.5 is written "1.234,5", not "1.234,50".
            split.SynNumber2StringVal("vi", 2);
            Assert.Equal(new[] { "1.234,5", "0,25", "3,75" }, new[] { split.LENGTH_STRVAL, split.REAL_WIDTH_STRVAL, split.REAL_LENGTH_STRVAL });
        }
        #endregion
    }
}
