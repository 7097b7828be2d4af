/*
 * Reads monthly headcount figures from the "getheadcountdetails" stored procedure and hands them
 * to the Index view as five JSON arrays of label/value points. The connection, command and reader
 * are opened in nesting order and disposed in reverse. All data is read before any ViewBag entry
 * is set. The other actions only return their views, some with a fixed message.
 */
using CapacityManagement.DataAcess;
using CapacityManagement.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Mvc;

namespace CapacityManagement.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            // A new helper and connection manager are built on every call, so no connection state
            // is shared between requests.
            IDbHelper _dbHelper = new MySqlDbHelper(new MySqlConnectionManager());
            List<HeadCountInd> headcountReqList = new List<HeadCountInd>();
            List<HeadCountInd> shrikangeHCList = new List<HeadCountInd>();
            List<HeadCountInd> actualVEsList = new List<HeadCountInd>();
            List<HeadCountInd> plannedReqList = new List<HeadCountInd>();
            List<HeadCountInd> shortageList = new List<HeadCountInd>();
            using (var connection = _dbHelper.GetConnection())
            {
                using (var command = _dbHelper.GetCommand("getheadcountdetails", CommandType.StoredProcedure, connection))
                {
                    using (var rdr = command.ExecuteReader())
                    {
                        // Each row adds one point to each of the five lists under the same month
                        // label, so the lists stay parallel and equal in length. An empty result
                        // gives five empty JSON arrays.
                        while (rdr.Read())
                        {
                            string month = rdr["Month"].ToString();
                            // A DBNull or non-numeric column value makes Convert.ToInt64 throw, so
                            // every row needs numbers in all five columns.
                            headcountReqList.Add(new HeadCountInd { label = month, y = Convert.ToInt64(rdr["HeadCountReq"]) });
                            shrikangeHCList.Add(new HeadCountInd { label = month, y = Convert.ToInt64(rdr["ShrikangeHC"]) });
                            actualVEsList.Add(new HeadCountInd { label = month, y = Convert.ToInt64(rdr["ActualVEs"]) });
                            plannedReqList.Add(new HeadCountInd { label = month, y = Convert.ToInt64(rdr["PlannedReq"]) });
                            shortageList.Add(new HeadCountInd { label = month, y = Convert.ToInt64(rdr["Shortage"]) });
                        }
                    }
                }
            }

            // DataPoints1 to DataPoints5 follow the order in which the lists are filled above, so
            // the view must read each series by its number.
            ViewBag.DataPoints1 = JsonConvert.SerializeObject(headcountReqList);
            ViewBag.DataPoints2 = JsonConvert.SerializeObject(shrikangeHCList);
            ViewBag.DataPoints3 = JsonConvert.SerializeObject(actualVEsList);
            ViewBag.DataPoints4 = JsonConvert.SerializeObject(plannedReqList);
            ViewBag.DataPoints5 = JsonConvert.SerializeObject(shortageList);
            return View();
        }

        public ActionResult About()
        {
            ViewBag.Message = "Your application description page.";

            return View();
        }

        public ActionResult Contact()
        {
            ViewBag.Message = "Your contact page.";

            return View();
        }
        /// <summary>
        /// Weekly and Dialy put nothing in ViewBag and only render their views.
        /// </summary>
        public ActionResult Weekly()
        {


            return View();
        }
        public ActionResult Dialy()
        {


            return View();
        }

        public ActionResult AddOffice()
        {
            ViewBag.Message = "Your application description page.";

            return View();
        }
        public ActionResult AddSite()
        {
            ViewBag.Message = "Your application description page.";

            return View();
        }

    }
}
