/*
 * Client side of a SOAP event service: EvtSvc sends one meeting record, with an array of Timing
 * entries, to the remote UploadMeeting operation, either blocking or as a Begin/End pair. Each
 * value-type argument travels with a companion Specified flag, and the XML serializer writes that
 * value only when its flag is true, so callers must set both. The reply is a boolean result plus
 * its own Specified flag, read by position from the object array the call returns. Timing is a
 * plain data holder serialized inside the request, using the same flag pattern for its two
 * integers.
 */
#pragma warning disable 1591

namespace MobileEvtMgr.myEvtSvc {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IEvtSvc", Namespace="http://tempuri.org/")]
    public class EvtSvc : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The endpoint is fixed here, but Url is a settable property, so callers can point an
        /// instance at another host before the first call.
        /// </summary>
        public EvtSvc() {
            this.Url = "http://eventhost.example/eventSite/EvtSvc.svc";
        }
        
        /// <summary>
        /// Wrapped literal style places every serialized argument as a child of one element named
        /// after the operation. The action string must match what the server expects, or the call
        /// fails.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IEvtSvc/UploadMeeting", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UploadMeeting(int nEventId, [System.Xml.Serialization.XmlIgnoreAttribute()] bool nEventIdSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sMeeting, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sType, System.DateTime dDate, [System.Xml.Serialization.XmlIgnoreAttribute()] bool dDateSpecified, int nAttend, [System.Xml.Serialization.XmlIgnoreAttribute()] bool nAttendSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sNotes, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/EventSvcLib")] Timing[] oTimings, out bool UploadMeetingResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool UploadMeetingResultSpecified) {
            // Invoke blocks until the reply arrives. The array order must follow the method
            // signature, because arguments are mapped by position. For example, nAttend = 40 with
            // nAttendSpecified = false sends no attendance element at all.
            object[] results = this.Invoke("UploadMeeting", new object[] {
                        nEventId,
                        nEventIdSpecified,
                        sMeeting,
                        sType,
                        dDate,
                        dDateSpecified,
                        nAttend,
                        nAttendSpecified,
                        sNotes,
                        oTimings});
            // Index 0 is the operation's result and index 1 is its Specified flag. Read
            // UploadMeetingResult as meaningful only when the flag is true.
            UploadMeetingResult = ((bool)(results[0]));
            UploadMeetingResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Sends the same request without blocking. callback runs when the reply arrives, and
        /// asyncState comes back unchanged through the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginUploadMeeting(int nEventId, bool nEventIdSpecified, string sMeeting, string sType, System.DateTime dDate, bool dDateSpecified, int nAttend, bool nAttendSpecified, string sNotes, Timing[] oTimings, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UploadMeeting", new object[] {
                        nEventId,
                        nEventIdSpecified,
                        sMeeting,
                        sType,
                        dDate,
                        dDateSpecified,
                        nAttend,
                        nAttendSpecified,
                        sNotes,
                        oTimings}, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult from BeginUploadMeeting. EndInvoke waits for completion and
        /// rethrows any error raised during the call, then the results unpack as in the blocking
        /// method.
        /// </summary>
        public void EndUploadMeeting(System.IAsyncResult asyncResult, out bool UploadMeetingResult, out bool UploadMeetingResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            UploadMeetingResult = ((bool)(results[0]));
            UploadMeetingResultSpecified = ((bool)(results[1]));
        }
    }
    
    /// <summary>
    /// One timing entry: two integer counts, each paired with a flag, and three strings.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/EventSvcLib")]
    public class Timing {
        
        private int nActualField;
        
        private bool nActualFieldSpecified;
        
        private int nGoalField;
        
        private bool nGoalFieldSpecified;
        
        private string sNotesField;
        
        private string sWhatField;
        
        private string sWhoField;
        
        public int nActual {
            get {
                return this.nActualField;
            }
            set {
                this.nActualField = value;
            }
        }
        
        /// <summary>
        /// Kept out of the XML itself. It controls whether nActual is written, and it defaults to
        /// false, so assigning nActual alone sends nothing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nActualSpecified {
            get {
                return this.nActualFieldSpecified;
            }
            set {
                this.nActualFieldSpecified = value;
            }
        }
        
        public int nGoal {
            get {
                return this.nGoalField;
            }
            set {
                this.nGoalField = value;
            }
        }
        
        /// <summary>
        /// Same rule for nGoal: set this to true or the goal value is dropped from the request.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nGoalSpecified {
            get {
                return this.nGoalFieldSpecified;
            }
            set {
                this.nGoalFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// IsNullable makes a null string serialize as an explicit nil element rather than being
        /// left out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sNotes {
            get {
                return this.sNotesField;
            }
            set {
                this.sNotesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sWhat {
            get {
                return this.sWhatField;
            }
            set {
                this.sWhatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sWho {
            get {
                return this.sWhoField;
            }
            set {
                this.sWhoField = value;
            }
        }
    }
}

#pragma warning restore 1591
