/*
 * Reads head-count analysis rows through one stored procedure and shows them on the Index view,
 * and writes one posted row back through another. Each action builds its own helper, connection
 * and command and disposes them in nested using blocks, so the actions share no database state.
 */
using CapacityManagement.DataAcess;
using CapacityManagement.Models;
using Microsoft.AspNet.Identity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;

namespace CapacityManagement.Controllers
{
    public class MonthlyController : Controller
    {
        // GET: Monthly
        public ActionResult Index()
        {
            IDbHelper _dbHelper = new MySqlDbHelper(new MySqlConnectionManager());
           
            var result = new List<HeadCountAnalysis>();
            using (IDbConnection connection = _dbHelper.GetConnection())
            {
                using (IDbCommand cmd = _dbHelper.GetCommand("getheadcountdetails", CommandType.StoredProcedure, connection))
                {
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        // One HeadCountAnalysis is added per returned row, in the procedure's
                        // order, and no rows leaves the list empty. A NULL numeric column makes
                        // Convert.ToInt64 throw, while a NULL Month becomes an empty string.
                        while (reader.Read())
                        {
                            result.Add(new HeadCountAnalysis()
                            {
                                Month = reader["Month"].ToString(),
                                HeadCountReq = Convert.ToInt64(reader["HeadCountReq"]),
                                ShrikangeHC = Convert.ToInt64(reader["ShrikangeHC"]),
                                ActualVEs = Convert.ToInt64(reader["ActualVEs"]),
                                PlannedReq = Convert.ToInt64(reader["PlannedReq"]),
                                Shortage=Convert.ToInt64(reader["Shortage"]),
                                
                            });
                        }
                    }
                }
            }



            // The view reads the list from ViewBag, not from a typed model.
            ViewBag.HeadCountAnalysis = result;
            return View();
        }
        [HttpPost]
        public JsonResult ChangeHeadCountAnalysis(HeadCountAnalysis model)

        {
            IDbHelper _dbHelper = new MySqlDbHelper(new MySqlConnectionManager());

            using (IDbConnection connection = _dbHelper.GetConnection())
            {
                using (IDbCommand cmd = _dbHelper.GetCommand("updateheadcountdetails", CommandType.StoredProcedure, connection))
                {
                    // These names must match the stored procedure's declared parameters: the month
                    // goes as GivenMonth and each count under a C-prefixed name.
                    _dbHelper.AddParameter("GivenMonth", model.Month, cmd);
                    _dbHelper.AddParameter("CHeadCountReq", model.HeadCountReq, cmd);
                    _dbHelper.AddParameter("CShrikangeHC", model.ShrikangeHC, cmd);
                    _dbHelper.AddParameter("CActualVEs", model.ActualVEs, cmd);
                    _dbHelper.AddParameter("CPlannedReq", model.PlannedReq, cmd);
                    _dbHelper.AddParameter("CShortage", model.Shortage, cmd);
                    
                    cmd.ExecuteNonQuery();


                }
            }

            // "success" is reached only if ExecuteNonQuery did not throw; a database error
            // propagates as an exception, not a JSON failure value.
            return Json("success", JsonRequestBehavior.AllowGet);
        }
    }
}
