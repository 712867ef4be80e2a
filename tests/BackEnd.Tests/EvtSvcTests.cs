/*
 * Starts a Host, sends two meetings to the back end's meeting upload through its SOAP proxy, then
 * reads the Meetings.xml in the host's folder back into a DataSet and checks what was kept.
 * ReadXml infers the tables without a schema, so every stored value comes back as a string, which
 * is why numbers are compared as "3" and "24" and the date is parsed.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using MobileEvtMgr.myEvtSvc;
using Xunit;

namespace BackEnd.Tests
{
    public class EvtSvcTests
    {
        [Fact]
        public void UploadMeetingKeepsTheMeetingAndItsTimings()
        {
            using (Host host = new Host())
            {
                EvtSvc service = new EvtSvc { Url = "http://localhost:8731/eventSite/EvtSvc.svc" };
                Timing[] timings =
                {
                    new Timing { sWhat = "Opening", sWho = "Ann", nGoal = 5, nGoalSpecified = true, nActual = 6, nActualSpecified = true, sNotes = "late" },
                    new Timing { sWhat = "Talk", sWho = "Bob", nGoal = 20, nGoalSpecified = true, nActual = 18, nActualSpecified = true }
                };
                service.UploadMeeting(3, true, "Club night", "Regular", new DateTime(2026, 12, 1), true, 24, true, "Good", timings, out bool result, out bool resultSpecified);
                Assert.True(result);
                Assert.True(resultSpecified);
                // Each value is followed by a flag saying whether it is given; passing 0 with
                // false leaves the event id out, and below it is read back as DBNull.
                service.UploadMeeting(0, false, "Open day", "Special", new DateTime(2026, 12, 2), true, 9, true, null, null, out result, out _);
                Assert.True(result);

                DataSet data = new DataSet();
                data.ReadXml(Path.Combine(host.Folder, "Meetings.xml"));
                DataRow meeting = data.Tables["Meetings"].Rows[0];
                Assert.Equal(new[] { "3", "Club night", "Regular", "24", "Good" }, new[] { meeting["nEventId"], meeting["sMeeting"], meeting["sType"], meeting["nAttend"], meeting["sNotes"] });
                Assert.Equal(new DateTime(2026, 12, 1), DateTime.Parse((string)meeting["dDate"]));
                DataRow[] kept = data.Tables["Timings"].Select("MeetingId = '" + meeting["MeetingId"] + "'");
                // Skip(1) passes over each timing's first column; the second timing was sent
                // without notes, so its last column is DBNull.
                Assert.Equal(new object[] { "Opening", "Ann", "5", "6", "late" }, kept[0].ItemArray.Skip(1));
                Assert.Equal(new object[] { "Talk", "Bob", "20", "18", DBNull.Value }, kept[1].ItemArray.Skip(1));
                DataRow withoutEvent = data.Tables["Meetings"].Rows[1];
                Assert.Equal("Open day", withoutEvent["sMeeting"]);
                Assert.Equal(DBNull.Value, withoutEvent["nEventId"]);
            }
        }
    }
}
