/*
 * Each upload rereads the whole XML file into a two-table DataSet, adds one Meetings row and one
 * Timings row per timing under a new meeting id, and writes the file back. A static lock makes
 * these read-and-rewrite steps take turns within the process.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace EventSvcLib
{
    [ServiceContract]
    public interface IEvtSvc
    {
        [OperationContract]
        bool UploadMeeting(int? nEventId, string sMeeting, string sType, DateTime? dDate, int? nAttend, string sNotes, Timing[] oTimings);
    }

    [DataContract]
    public class Timing
    {
        [DataMember]
        public int? nActual { get; set; }

        [DataMember]
        public int? nGoal { get; set; }

        [DataMember]
        public string sNotes { get; set; }

        [DataMember]
        public string sWhat { get; set; }

        [DataMember]
        public string sWho { get; set; }
    }

    // Keeps each uploaded meeting and its timings in the XML data file that the host's
    // MeetingsDataFile setting names; a value that was not sent stays empty.
    public class EvtSvc : IEvtSvc
    {
        /// <summary>
        /// Serializes uploads within this process, so two calls can't read the same row count and
        /// then write over each other's file.
        /// </summary>
        private static readonly object dataFileLock = new object();

        public bool UploadMeeting(int? nEventId, string sMeeting, string sType, DateTime? dDate, int? nAttend, string sNotes, Timing[] oTimings)
        {
            string dataFile = ConfigurationManager.AppSettings["MeetingsDataFile"];
            lock (dataFileLock)
            {
                // The schema is built before ReadXml so that the file's values load into these
                // typed columns instead of a schema inferred from the file.
                DataSet data = new DataSet("MeetingsData");
                DataTable meetings = data.Tables.Add("Meetings");
                meetings.Columns.Add("MeetingId", typeof(int));
                meetings.Columns.Add("nEventId", typeof(int));
                meetings.Columns.Add("sMeeting", typeof(string));
                meetings.Columns.Add("sType", typeof(string));
                meetings.Columns.Add("dDate", typeof(DateTime));
                meetings.Columns.Add("nAttend", typeof(int));
                meetings.Columns.Add("sNotes", typeof(string));
                DataTable timings = data.Tables.Add("Timings");
                timings.Columns.Add("MeetingId", typeof(int));
                timings.Columns.Add("sWhat", typeof(string));
                timings.Columns.Add("sWho", typeof(string));
                timings.Columns.Add("nGoal", typeof(int));
                timings.Columns.Add("nActual", typeof(int));
                timings.Columns.Add("sNotes", typeof(string));
                if (File.Exists(dataFile))
                    data.ReadXml(dataFile);
                // Ids come from the count of loaded meetings: with 3 rows in the file, the new
                // meeting gets 4. Its Timings rows carry the same id.
                int meetingId = meetings.Rows.Count + 1;
                meetings.Rows.Add(meetingId, nEventId, sMeeting, sType, dDate, nAttend, sNotes);
                // A null timings array counts as none, so only the meeting row is added.
                foreach (Timing timing in oTimings ?? new Timing[0])
                    timings.Rows.Add(meetingId, timing.sWhat, timing.sWho, timing.nGoal, timing.nActual, timing.sNotes);
                data.WriteXml(dataFile);
            }
            // The result is always true; a failed read or write throws instead.
            return true;
        }
    }
}
