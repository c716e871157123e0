/*
 * Keeps one shared set of working state for a Visio process diagram: the connection string, the
 * current process id, name and fields, and the shape being edited along with its event type and
 * parsed model. SetTaskShapeObject drives the main path. It takes the shape's name, turns it into
 * an ATEventType, and parses the shape's Data1 text into the matching EventModel subtype. Callers
 * then change CurrentModel, for example through UpdateQueueButtons, and SetModel writes it back
 * into Data1 as JSON. SetModel reads TaskShapeObject and EventType, so SetTaskShapeObject must run
 * before it.
 */
using Microsoft.Office.Interop.Visio;
using Newtonsoft.Json;
using PD2015.Enums;
using PD2015.Models;
using PD2015.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PD2015.Helpers
{
    /// <summary>
    /// Reached only through Instance, since the constructor is private, so every caller shares the
    /// same state.
    /// </summary>
    internal class DataStore
    {
        #region ========= Singleton =========
        /// <summary>
        /// Marked volatile so that a thread reading the field outside the lock sees a fully built
        /// object once the field is set.
        /// </summary>
        private static volatile DataStore _instance;
        private static readonly object Lock = new object();
        #endregion

        #region ========= Public properties =========
        /// <summary>
        /// Only stored here; no member of this class reads it.
        /// </summary>
        public string? ConnectionString { get; private set; } 
        public ATEventType EventType { get; private set; }
        public string? EventName { get; private set; }
        public int CurrentProcessId { get; private set; }
        public string CurrentProcessName { get; private set; }
        public Page CurrentPage { get; set; }
        public List<EventModel>? EventModels { get; set; }
        /// <summary>
        /// Starts as an empty list rather than null. SetCurrentProcessFields stores the caller's
        /// list reference as is, so later changes the caller makes to that list show up here.
        /// </summary>
        public List<ProcessField> CurrentProcessFields { get; private set; } = new List<ProcessField>();
        public Shape TaskShapeObject { get; private set; }
        /// <summary>
        /// Set by SetTaskShapeObject from GetModel, whose result is nullable, so this may be null.
        /// It can also be assigned directly, and SetModel serializes whatever it holds.
        /// </summary>
        public EventModel CurrentModel
        {
            get; set;
        }
        #endregion

        #region ========= Ctor =========
        private DataStore()
        {
            // The id of -1 and the empty name stay until their setters are called, and no shape is
            // selected at start.
            CurrentProcessId = -1;
            CurrentProcessName = string.Empty;
            TaskShapeObject = null;
        }
        #endregion

        #region ========= Public methods =========
        /// <summary>
        /// Creates the single instance on first access, and the early check lets every later call
        /// skip the lock.
        /// </summary>
        public static DataStore Instance
        {
            get
            {
                // Double-check lock
                if (_instance != null) return _instance;

                // This is the second check, done inside the lock. Two threads that both saw null
                // wait here, and only the first one builds the instance.
                lock (Lock)
                {
                    _instance ??= new DataStore();
                }
                return _instance;
            }
        }
        public void SetCurrentProcessId(int id)
        {
            CurrentProcessId = id;
        }
        public void SetCurrentProcessFields(List<ProcessField> fields)
        {
            CurrentProcessFields = fields;
        }
        public void SetCurrentProcessName(string name)
        {
            CurrentProcessName = name;
        }
        /// <summary>
        /// The order matters because each step uses the one before. EventName comes from the shape,
        /// EventType from EventName, and CurrentModel from both the type and the shape's Data1.
        /// Edits held in the previous CurrentModel are dropped unless SetModel ran before the
        /// switch.
        /// </summary>
        public void SetTaskShapeObject(Shape shape)
        {
            TaskShapeObject = shape;

            EventName = GetEventName(TaskShapeObject);
            EventType = DefineEventType(EventName);
            CurrentModel = GetModel(EventType, TaskShapeObject);
        }
        public void SetConnectionString(string connectionString)
        {
            ConnectionString = connectionString;
        }

        private string GetEventName(Shape taskShapeObject)
        {
            return taskShapeObject.Name;
        }

        /// <summary>
        /// Changes only the in-memory model, and the new list reaches the shape only when SetModel
        /// is called. Nothing happens unless EventType is Queue with a Queue model, or User with an
        /// InboxModel.
        /// </summary>
        public void UpdateQueueButtons(List<string> buttons)
        {
            if (EventType == ATEventType.Queue)
            {
                if (CurrentModel is Queue queueModel)
                {
                    queueModel.Buttons = buttons;
                }
            }

            if(EventType == ATEventType.User)
            {
                if (CurrentModel is InboxModel userModel)
                {
                    userModel.Buttons = buttons;
                }
            }

        }
        #endregion

        #region ========= Private methods =========
        /// <summary>
        /// Maps a shape name to an event type in two passes: an exact match first, then a prefix
        /// match for names that carry extra text.
        /// </summary>
        internal ATEventType DefineEventType(string shapeName)
        {
            // A null or empty name falls back to Start, the same result as an unknown name.
            if (string.IsNullOrEmpty(shapeName))
                return ATEventType.Start;

            switch (shapeName)
            {
                case nameof(ATEventType.Start):
                    return ATEventType.Start;
                case nameof(ATEventType.Stop):
                    return ATEventType.Stop;
                case nameof(ATEventType.Queue):
                    return ATEventType.Queue;
                case nameof(ATEventType.User):
                    return ATEventType.User;
                case nameof(ATEventType.Tracking):
                    return ATEventType.Tracking;
                case nameof(ATEventType.Decision):
                    return ATEventType.Decision;
                // This type and CallSubProcess are matched on spaced text rather than on the enum
                // member name.
                case "Set Data":
                    return ATEventType.SetData;
                case nameof(ATEventType.Rule):
                    return ATEventType.Rule;
                case nameof(ATEventType.Timer):
                    return ATEventType.Timer;
                case nameof(ATEventType.Code):
                    return ATEventType.Code;
                case nameof(ATEventType.Mail):
                    return ATEventType.Mail;
                case nameof(ATEventType.Export):
                    return ATEventType.Export;
                case nameof(ATEventType.FAX):
                   return ATEventType.FAX;
                case "Call SubProcess":
                   return ATEventType.CallSubProcess;
                case nameof(ATEventType.Print):
                   return ATEventType.Print;
                case nameof(ATEventType.SQL):
                    return ATEventType.SQL;
                case nameof(ATEventType.Server):
                   return ATEventType.Server;
                case nameof(ATEventType.Convert):
                   return ATEventType.Convert;
                default:
                    // The prefix checks run in this order and the first hit wins. For example,
                    // "Queue.12" matches no exact case and fails the Start and Stop checks, so it
                    // returns Queue. The match is case-sensitive, so "queue.12" falls through to
                    // Start.
                    if (shapeName.StartsWith(nameof(ATEventType.Start)))
                        return ATEventType.Start;
                    if (shapeName.StartsWith(nameof(ATEventType.Stop)))
                        return ATEventType.Stop;
                    if (shapeName.StartsWith(nameof(ATEventType.Queue)))
                        return ATEventType.Queue;
                    if (shapeName.StartsWith(nameof(ATEventType.User)))
                        return ATEventType.User;
                    if (shapeName.StartsWith(nameof(ATEventType.Tracking)))
                        return ATEventType.Tracking;
                    if (shapeName.StartsWith(nameof(ATEventType.Decision)))
                        return ATEventType.Decision;
                    if (shapeName.StartsWith("Set Data"))
                        return ATEventType.SetData;
                    if (shapeName.StartsWith(nameof(ATEventType.Rule)))
                        return ATEventType.Rule;
                    if (shapeName.StartsWith(nameof(ATEventType.Timer)))
                        return ATEventType.Timer;
                    if (shapeName.StartsWith(nameof(ATEventType.Code)))
                        return ATEventType.Code;
                    if (shapeName.StartsWith(nameof(ATEventType.Mail)))
                        return ATEventType.Mail;
                    if (shapeName.StartsWith(nameof(ATEventType.Export)))
                        return ATEventType.Export;
                    if (shapeName.StartsWith("Call SubProcess"))
                        return ATEventType.CallSubProcess;
                    if (shapeName.StartsWith(nameof(ATEventType.FAX)))
                        return ATEventType.FAX;
                    if (shapeName.StartsWith(nameof(ATEventType.Print)))
                        return ATEventType.Print;
                    if (shapeName.StartsWith(nameof(ATEventType.SQL)))
                        return ATEventType.SQL;
                    if (shapeName.StartsWith(nameof(ATEventType.Server)))
                        return ATEventType.Server;
                    if (shapeName.StartsWith(nameof(ATEventType.Convert)))
                        return ATEventType.Convert;
                    // Any name that matches no known type is treated as Start.
                    return ATEventType.Start;
            }
        }
        /// <summary>
        /// Picks a parser for the shape's Data1 text according to the event type. Queue, User,
        /// Mail, Export, Convert and Tracking use the TryGet…FromSerializedString helpers, while
        /// Code, SetData, Rule, Timer and SQL use the Get…FromXml helpers.
        /// </summary>
        internal EventModel? GetModel(ATEventType eventType, Shape taskShapeObject)
        {
            switch (eventType)
            {
                case ATEventType.Queue:
                    // Data1 is the Visio shape's own text data field, and it holds the serialized
                    // model for that shape.
                    return XmlHelper.TryGetQueueModelFromSerializedString(taskShapeObject.Data1);
                case ATEventType.User: 
                    return XmlHelper.TryGetInboxModelFromSerializedString(taskShapeObject.Data1);
                case ATEventType.Mail:
                    return XmlHelper.TryGetMailModelFromSerializedString(taskShapeObject.Data1);   
                case ATEventType.Code:
                    return XmlHelper.GetCodeModelFromXml(taskShapeObject.Data1);
                case ATEventType.SetData:
                    return XmlHelper.GetSetDataModelFromXml(taskShapeObject.Data1);
                case ATEventType.Rule:
                    return XmlHelper.GetRuleModelFromXml(taskShapeObject.Data1);
                case ATEventType.Timer:
                    return XmlHelper.GetTimerModelFromXml(taskShapeObject.Data1);
                case ATEventType.Export:
                    return XmlHelper.TryGetExportModelFromSerializedString(taskShapeObject.Data1);
                case ATEventType.Convert:
                    return XmlHelper.TryGetConvertModelFromSerializedString(taskShapeObject.Data1);
                case ATEventType.SQL:
                    return XmlHelper.GetDbControlModelFromXml(taskShapeObject.Data1);
                case ATEventType.Tracking:
                    return XmlHelper.TryGetEventModelFromSerializedString(taskShapeObject.Data1);
                // Every type without its own case is read as a plain EventModel, the same way as
                // Tracking.
                default:
                    return XmlHelper.TryGetEventModelFromSerializedString(taskShapeObject.Data1);
            }
        }
        /// <summary>
        /// Writes CurrentModel back into the shape's Data1 as JSON. It relies on SetTaskShapeObject
        /// having set TaskShapeObject and EventType.
        /// </summary>
        internal void SetModel()
        {
            switch (EventType)
            {
                case ATEventType.Queue:
                    // The typed cases write indented JSON. The as cast yields null when
                    // CurrentModel is not of the listed type, and Json.NET then writes the text
                    // null into Data1.
                    TaskShapeObject.Data1 = JsonConvert.SerializeObject(CurrentModel as Queue, Formatting.Indented);
                    break;
                case ATEventType.User:
                    TaskShapeObject.Data1 = JsonConvert.SerializeObject(CurrentModel as InboxModel, Formatting.Indented);
                    break;
                case ATEventType.Mail:
                    TaskShapeObject.Data1 = JsonConvert.SerializeObject(CurrentModel as MailModel, Formatting.Indented);
                    break;
                case ATEventType.Code:
                    TaskShapeObject.Data1 = JsonConvert.SerializeObject(CurrentModel as CodeModel, Formatting.Indented);
                    break;
                case ATEventType.SetData:
                    TaskShapeObject.Data1 = JsonConvert.SerializeObject(CurrentModel as SetDataModel, Formatting.Indented);
                    break;
                case ATEventType.Rule:
                    TaskShapeObject.Data1 = JsonConvert.SerializeObject(CurrentModel as RuleModel, Formatting.Indented);
                    break;
                case ATEventType.Timer:
                    TaskShapeObject.Data1 = JsonConvert.SerializeObject(CurrentModel as TimerModel, Formatting.Indented);
                    break;
                case ATEventType.SQL:
                    TaskShapeObject.Data1 = JsonConvert.SerializeObject(CurrentModel as DbControlModel, Formatting.Indented);
                    break;
                case ATEventType.Export:
                    TaskShapeObject.Data1 = JsonConvert.SerializeObject(CurrentModel as ExportModel, Formatting.Indented);
                    break;
                case ATEventType.Convert:
                    TaskShapeObject.Data1 = JsonConvert.SerializeObject(CurrentModel as ConvertModel, Formatting.Indented);
                    break;
                // Tracking and the default case serialize without indentation and by the model's
                // runtime type, so the properties of any subclass are still written.
                case ATEventType.Tracking: 
                    TaskShapeObject.Data1 = JsonConvert.SerializeObject(CurrentModel);
                    break;
                default:
                    TaskShapeObject.Data1 = JsonConvert.SerializeObject(CurrentModel);
                    break;
            }
        }
        #endregion
    }
}
