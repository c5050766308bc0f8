/*
 * Tests how a Vehicle stores maintenance plans, maintenance logs and karte records. Each kind goes
 * to its own file under data, named from the vehicle ID, and is read back by a new Vehicle with
 * that ID. The tests check that every field survives a round trip, that records come back in
 * distance order, that removal works and IDs are reused, and that loading copes with a
 * hand-written file that lacks elements.
 */
using System;
using System.IO;
using Xunit;

namespace ZenreTix.Tests
{
    public class VehicleTests : InTempFolder
    {
        [Fact]
        public void PlanLogAndKarteRecordsComeBackFromTheirFilesInOdometerOrder()
        {
            // Vehicle 7 writes files named 00000007 with the extensions .mpl, .mlg and .kar.
            Vehicle v = ReadyVehicle(7);
            DateTime d1 = new DateTime(2026, 3, 1), d2 = new DateTime(2026, 4, 2);
            // Plans 0 and 1 have distances 5000 and 3000.5, so reading back must return ID 1
            // first.
            v.AddMaintenancePlanData(0, "タイヤ交換", d1, 5000f, "冬用", false, true);
            v.AddMaintenancePlanData(1, "オイル交換", d2, 3000.5f, "", true, false);
            v.AddMaintenanceLogData(0, "ワイパー", d2, 4200f, "左右");
            v.AddMaintenanceLogData(1, "オイル", d1, 1200f, "");
            v.AddKarteData(0, d2, 900f, "異音", "右前", 2, 1, "ブッシュ", d1, 950f, "交換", 3000, 2000, 5500);
            // Karte 0 is at 900 and karte 1 at 100, so index 0 will be ID 1.
            v.AddKarteData(1, d1, 100f, "警告灯", "", 0, 2, "", d2, 0f, "", 0, 0, 0);
            Assert.True(File.Exists("data/00000007.mpl") && File.Exists("data/00000007.mlg") && File.Exists("data/00000007.kar"));

            Vehicle again = ReadyVehicle(7);
            MaintenancePlanData p = new MaintenancePlanData();
            // Index 0 is the smallest distance, not the lowest ID, and a found record returns
            // RESULT_SUCCESS.
            Assert.Equal(Vehicle.RESULT_SUCCESS, again.GetMaintenancePlanData(0, p));
            Assert.Equal(new object[] { 1, "オイル交換", d2, 3000.5f, "", true, false },
                new object[] { p.PlanID, p.MaintenanceItem, p.ScheduledDate, p.ScheduledOdd, p.MaintenanceMemo, p.IsSetAlert, p.IsUseDate });
            again.GetMaintenancePlanData(1, p);
            Assert.Equal(new object[] { 0, "タイヤ交換", d1, 5000f, "冬用", false, true },
                new object[] { p.PlanID, p.MaintenanceItem, p.ScheduledDate, p.ScheduledOdd, p.MaintenanceMemo, p.IsSetAlert, p.IsUseDate });
            // Only two plans exist, so index 2 returns DATA_NOT_EXIST.
            Assert.Equal(Vehicle.DATA_NOT_EXIST, again.GetMaintenancePlanData(2, p));

            MaintenanceLogData l = new MaintenanceLogData();
            // The log at 1200 comes before the one at 4200.
            again.GetMaintenanceLogData(0, l);
            Assert.Equal(new object[] { 1, "オイル", d1, 1200f, "" },
                new object[] { l.LogID, l.MaintenanceItem, l.ExecuteDate, l.ExecuteOdd, l.MaintenanceMemo });
            again.GetMaintenanceLogData(1, l);
            Assert.Equal(new object[] { 0, "ワイパー", d2, 4200f, "左右" },
                new object[] { l.LogID, l.MaintenanceItem, l.ExecuteDate, l.ExecuteOdd, l.MaintenanceMemo });

            KarteData k = new KarteData();
            // Every karte field survives the file, including both dates and all three costs.
            again.GetKarteData(1, k);
            Assert.Equal(new object[] { 0, d2, 900f, "異音", "右前", 2, 1, "ブッシュ", d1, 950f, "交換", 3000, 2000, 5500 },
                new object[] { k.KarteID, k.TroubleDate, k.TroubleOdd, k.TroubleOutline, k.TroubleDetail, k.TroubleStatus,
                    k.TroublePriority, k.TroubleReason, k.RepairDate, k.RepairOdd, k.RepairDetail, k.PartsCosts, k.RepairCosts, k.TotalCosts });
            again.GetKarteData(0, k);
            Assert.Equal(1, k.KarteID);
        }

        [Fact]
        public void RemovedRecordsAreGoneFromTheFilesAndTheirIdsAreReused()
        {
            Vehicle v = ReadyVehicle(3);
            // Each add takes the free ID the Get...ID method returns, here 0 and then 1. Logs and
            // kartes work the same way.
            v.AddMaintenancePlanData(v.GetMaintenancePlanID(), "a", DateTime.Today, 10f, "", true, false);
            v.AddMaintenancePlanData(v.GetMaintenancePlanID(), "b", DateTime.Today, 20f, "", true, false);
            v.AddMaintenanceLogData(v.GetMaintenanceLogID(), "a", DateTime.Today, 10f, "");
            v.AddMaintenanceLogData(v.GetMaintenanceLogID(), "b", DateTime.Today, 20f, "");
            v.AddKarteData(v.GetKarteID(), DateTime.Today, 10f, "a", "", 0, 0, "", DateTime.Today, 0f, "", 0, 0, 0);
            v.AddKarteData(v.GetKarteID(), DateTime.Today, 20f, "b", "", 0, 0, "", DateTime.Today, 0f, "", 0, 0, 0);
            // Removal is by index, and index 0 is the record at distance 10, ID 0.
            v.RemoveMaintenancePlanData(0);
            v.RemoveMaintenanceLogData(0);
            v.RemoveKarteData(0);

            Vehicle again = ReadyVehicle(3);
            // One record of each kind remains in the files.
            Assert.Equal(new[] { 1, 1, 1 }, new[] { again.MaintenancePlanCount, again.MaintenanceLogCount, again.KarteCount });
            KarteData k = new KarteData();
            again.GetKarteData(0, k);
            Assert.Equal("b", k.TroubleOutline);
            // The lowest free ID comes back, and adding under an existing ID replaces that record.
            Assert.Equal(new[] { 0, 0, 0 }, new[] { again.GetMaintenancePlanID(), again.GetMaintenanceLogID(), again.GetKarteID() });
            // Adding under the remaining ID 1 replaces that log. The count stays 1 and the item
            // becomes "c".
            again.AddMaintenanceLogData(1, "c", DateTime.Today, 30f, "");
            MaintenanceLogData l = new MaintenanceLogData();
            again.GetMaintenanceLogData(0, l);
            Assert.Equal(new object[] { 1, "c" }, new object[] { again.MaintenanceLogCount, l.MaintenanceItem });
        }

        [Fact]
        public void LoadingSkipsRowsWithoutIdAndGivesMissingFieldsTheirDefaults()
        {
            Directory.CreateDirectory("data");
            // The file is written by hand. Its first row has only ID and ITEM, and its second row
            // has no ID.
            File.WriteAllText("data/00000005.mpl",
                "<MaintenancePlanDataList><MaintenancePlanData><ID>4</ID><ITEM>古い行</ITEM></MaintenancePlanData>" +
                "<MaintenancePlanData><ITEM>IDなし</ITEM></MaintenancePlanData></MaintenancePlanDataList>");

            Vehicle v = ReadyVehicle(5);

            // The row without an ID is skipped.
            Assert.Equal(1, v.MaintenancePlanCount);
            MaintenancePlanData p = new MaintenancePlanData();
            v.GetMaintenancePlanData(0, p);
            // The missing fields take defaults: distance 0, alert on, date use off.
            Assert.Equal(new object[] { 4, "古い行", 0f, true, false },
                new object[] { p.PlanID, p.MaintenanceItem, p.ScheduledOdd, p.IsSetAlert, p.IsUseDate });
            // No Nenpi data was written, so NenpiCount is 0.
            Assert.Equal(0, v.NenpiCount);
        }
    }
}
