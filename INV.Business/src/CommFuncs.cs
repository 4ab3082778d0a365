/*
 * Builds HTML page-navigation markup and works out page counts for list views. GetTotalPages runs
 * a count query and divides its TOTALROWS value by the page size. Pagination turns a current page
 * and a page total into a list of links. Both methods log any exception and return an empty string
 * or zero instead of throwing.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using TN.ComLib;
using TN.ComLib.DB;
using TN.ComLib.File;

using INV.Model;

namespace INV.Business
{
    /// <summary>
    /// Summary description for CommFuncs.
    /// </summary>
    public class CommFuncs
    {
        /// <summary>
        /// Pagination
        /// </summary>
        public static string Pagination(int nCurPage, int nTotalPages, string link, int nView)
        {
            try
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                int start = 0, end = 0;
                // With one page or none, nothing is written.
                if (nTotalPages > 1)
                {
                    // The visible window is the current page plus or minus two, clipped to the
                    // range 1 to nTotalPages; for example, page 2 of 10 gives 1 to 4, and page 9
                    // of 10 gives 7 to 10.
                    if (nCurPage - 2 <= 0)
                    {
                        start = 1;
                    }
                    else
                    {
                        start = nCurPage - 2;
                    }

                    if (nCurPage + 2 > nTotalPages)
                    {
                        end = nTotalPages;
                    }
                    else
                    {
                        end = nCurPage + 2;
                    }

                    sb.Append("<div class=\"pagination\"><ul>");

                    // The previous and next arrows appear only when a page exists on that side,
                    // and every link calls a client-side script function with link and nView
                    // instead of navigating.
                    if (nCurPage > 1)
                    {
                        sb.Append("<li><a href=\"javascript:void(0);\"  onclick=\"PriviousPage('" + link + "'," + nView + ");\">«</a></li>");
                    }

                    for (int nPage = start; nPage <= end; nPage++)
                    {
                        // The current page is shown as a plain span, not as a link.
                        if (nCurPage == nPage)
                        {
                            sb.Append("<li><span>" + nPage + "</span></li>");
                        }
                        else
                        {
                            sb.Append("<li><a href=\"javascript:void(0);\" onclick=\"SelectPage(" + nPage + ",'" + link + "'," + nView + ")\">" + nPage + "</a></li>");
                        }
                    }

                    if (nCurPage < nTotalPages)
                    {
                        sb.Append("<li><a href=\"javascript:void(0);\"  onclick=\"NextPage('" + link + "'," + nView + ");\">»</a></li>");
                    }
                    sb.Append("</ul></div>");
                }
                return sb.ToString();
            }
            catch (Exception exp)
            {
                Log.Write("Pagination CommFuncs", exp.Source, exp.Message, exp.StackTrace);
                return "";
            }
        }
        /// <summary>
        /// GetTotalPages
        /// </summary>
        public static int GetTotalPages(int nItemsPerPage, string strSQL, ref int nTotalItems)
        {
            try
            {
                int nRetVal = 0;
                int nCountItems = 0;

                DataSet clsDataSet = DBAccess.Select(strSQL);
                if (clsDataSet != null
                    && clsDataSet.Tables.Count > 0
                    && clsDataSet.Tables[0].Rows.Count > 0)
                {
                    // Prefixing "0" makes an empty value parse as 0 and leaves a number's value
                    // unchanged, so "15" becomes "015", which parses as 15.
                    nCountItems = int.Parse("0" + clsDataSet.Tables[0].Rows[0]["TOTALROWS"]);
                    nTotalItems = nCountItems;
                }
                else
                {
                    nTotalItems = 0;
                    // An empty result sets nTotalItems to 0 as well as returning 0.
                    return 0;
                }

                // Rounds up: 23 items at 10 per page gives 2.3 + 0.5 = 2.8, which rounds to 3
                // pages, while 20 items divide evenly into 2.
                if (nCountItems % nItemsPerPage == 0)
                {
                    nRetVal = nCountItems / nItemsPerPage;
                }
                else
                {
                    nRetVal = (int)Math.Round((float)nCountItems / nItemsPerPage + 0.5);
                }

                return nRetVal;
            }
            catch (Exception exp)
            {
                Log.Write("GetTotalPages CommFuncs", exp.Source, exp.Message, exp.StackTrace);
                return 0;
            }
        }

    }
}
