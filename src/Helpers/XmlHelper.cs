/*
 * Turns stored step settings into model objects, reading either JSON or an older tag-based text.
 * Each model reader first checks whether the trimmed string starts with "{" and ends with "}"; if
 * so it deserializes with Newtonsoft.Json and replaces a null TriggerInfo or TrackingInfo with a
 * disabled, empty one. When the string isn't braced, deserialization throws, or the result is
 * null, the reader falls back to GetXmlVal, a plain substring search, with ParseXmlIntoTracking
 * and GetButtonsFromXml shared by several readers. Each fallback also sets a disabled, empty
 * Trigger. SetFolderFieldsToXml and GetFolderFieldsFromXml write and read numbered field tags as a
 * pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PD2015.Controls;
using PD2015.Enums;
using PD2015.Helpers;
using PD2015.Models;
using PD2015.Models.ImportModel;

namespace PD2015.Helpers
{
    internal static class XmlHelper
    {
        /// <summary>
        /// Trimming before the brace test lets JSON with surrounding whitespace pass. A braced
        /// string that isn't valid EventModel JSON throws. Any exception type is swallowed, and the
        /// same text is then searched for legacy tags.
        /// </summary>
        internal static EventModel TryGetEventModelFromSerializedString(this string serializedString)
        {
            if (!string.IsNullOrWhiteSpace(serializedString) && serializedString.Trim().StartsWith("{") && serializedString.Trim().EndsWith("}"))
            {
                try
                {
                    var deserializedModel = JsonConvert.DeserializeObject<EventModel>(serializedString);
                    if (deserializedModel != null)
                    {
                        // A JSON object that omits TriggerInfo or TrackingInfo still produces a
                        // model with both members set, so code reading the result finds no nulls
                        // there.
                        deserializedModel.TriggerInfo = deserializedModel.TriggerInfo ?? new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() };
                        deserializedModel.TrackingInfo = deserializedModel.TrackingInfo ?? new Tracking { Enabled = false, Description = "", User = "", Action = "", Message = "" };
                        return deserializedModel;
                    }
                }
                catch (Exception)
                {
                    // Fallback to legacy parsing below
                }
            }

            // The legacy form of this model carries only tracking. Every other EventModel property
            // keeps the value its type initializes it with.
            return new EventModel
            {
                TrackingInfo = ParseXmlIntoTracking(serializedString),
                TriggerInfo = new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() }
            };
        }

        internal static Queue TryGetQueueModelFromSerializedString(this string serializedString)
        {
            Queue model;

            if (!string.IsNullOrWhiteSpace(serializedString) && serializedString.Trim().StartsWith("{") && serializedString.Trim().EndsWith("}"))
            {
                try
                {
                    model = JsonConvert.DeserializeObject<Queue>(serializedString);
                    if (model != null)
                    {
                        model.TriggerInfo = model.TriggerInfo ?? new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() };
                        model.TrackingInfo = model.TrackingInfo ?? new Tracking { Enabled = false, Description = "", User = "", Action = "", Message = "" };
                        return model;
                    }
                }
                catch (Exception)
                {
                }
            }

            // Legacy queue text stores the name under QueueName, which fills DbName. Buttons come
            // from the Buttons section.
            model = new Queue
            {
                DbName = XmlHelper.GetXmlVal(serializedString, "QueueName"),
                Buttons = serializedString.GetButtonsFromXml(),
                TrackingInfo = serializedString.ParseXmlIntoTracking(),
                TriggerInfo = new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() }
            };

            return model;
        }

        internal static InboxModel TryGetInboxModelFromSerializedString(this string xml)
        {
            AssignmentType assignmentType;
            if (!string.IsNullOrWhiteSpace(xml) && xml.Trim().StartsWith("{") && xml.Trim().EndsWith("}"))
            {
                try
                {
                    var deserializedModel = JsonConvert.DeserializeObject<InboxModel>(xml);
                    if (deserializedModel != null)
                    {
                        deserializedModel.TriggerInfo = deserializedModel.TriggerInfo ?? new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() };
                        deserializedModel.TrackingInfo = deserializedModel.TrackingInfo ?? new Tracking { Enabled = false, Description = "", User = "", Action = "", Message = "" };
                        return deserializedModel;
                    }
                }
                catch (Exception)
                {
                }
            }

            // AssignmentType is NoneSelected when the InboxAssignmentType tag is missing, empty or
            // not parseable. Enum.TryParse also accepts a numeric string, so "2" becomes the
            // member whose value is 2. The tag is looked up twice, once for the emptiness test and
            // once for the parse.
            return new InboxModel
            {
                InboxName = XmlHelper.GetXmlVal(xml, "InboxName"),
                InboxAlias = XmlHelper.GetXmlVal(xml, "InboxAlias"),
                AssignmentType = !String.IsNullOrEmpty(xml.GetXmlVal("InboxAssignmentType")) &&
                                 Enum.TryParse(xml.GetXmlVal("InboxAssignmentType"), out assignmentType)
                    ? assignmentType
                    : AssignmentType.NoneSelected,
                AssignmentValue = XmlHelper.GetXmlVal(xml, "InboxAssignmentValue"),
                Buttons = xml.GetButtonsFromXml(),
                TrackingInfo = xml.ParseXmlIntoTracking(),
                TriggerInfo = new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() }
            };
        }

        internal static MailModel TryGetMailModelFromSerializedString(this string serializedString)
        {
            if (!string.IsNullOrWhiteSpace(serializedString) && serializedString.Trim().StartsWith("{") && serializedString.Trim().EndsWith("}"))
            {
                try
                {
                    var deserializedModel = JsonConvert.DeserializeObject<MailModel>(serializedString);
                    if (deserializedModel != null)
                    {
                        deserializedModel.TriggerInfo = deserializedModel.TriggerInfo ?? new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() };
                        deserializedModel.TrackingInfo = deserializedModel.TrackingInfo ?? new Tracking { Enabled = false, Description = "", User = "", Action = "", Message = "" };
                        return deserializedModel;
                    }
                }
                catch (Exception)
                {
                    // Fallback to legacy parsing below
                }
            }

            // Legacy mail text holds a single recipient, so Recipients becomes a one-element
            // array. When SetMailRecipient is missing, that element is an empty string rather than
            // the array being empty.
            var legacy = new MailModel
            {
                Subject = XmlHelper.GetXmlVal(serializedString, "SetMailSubject"),
                Recipients = new[] { XmlHelper.GetXmlVal(serializedString, "SetMailRecipient") },
                Message = XmlHelper.GetXmlVal(serializedString, "SetMailMessage"),
                TrackingInfo = serializedString.ParseXmlIntoTracking(),
                TriggerInfo = new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() }
            };

            return legacy;
        }

        internal static CodeModel GetCodeModelFromXml(this string serializedString)
        {
            if (!string.IsNullOrWhiteSpace(serializedString) && serializedString.Trim().StartsWith("{") && serializedString.Trim().EndsWith("}"))
            {
                try
                {
                    var deserializedModel = JsonConvert.DeserializeObject<CodeModel>(serializedString);
                    if (deserializedModel != null)
                    {
                        deserializedModel.TriggerInfo = deserializedModel.TriggerInfo ?? new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() };
                        deserializedModel.TrackingInfo = deserializedModel.TrackingInfo ?? new Tracking { Enabled = false, Description = "", User = "", Action = "", Message = "" };
                        return deserializedModel;
                    }
                }
                catch (Exception)
                {
                    // Fallback to legacy parsing below
                }
            }

            // SetCodeName, SetCodePath and SetCodeArgs are each read from the whole string, and a
            // missing tag leaves that property as an empty string.
            var model = new CodeModel
            {
                CodeName = XmlHelper.GetXmlVal(serializedString, "SetCodeName"),
                CodePath = XmlHelper.GetXmlVal(serializedString, "SetCodePath"),
                CodeArgs = XmlHelper.GetXmlVal(serializedString, "SetCodeArgs"),
                TrackingInfo = serializedString.ParseXmlIntoTracking(),
                TriggerInfo = new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() }
            };

            return model;
        }

        internal static SetDataModel GetSetDataModelFromXml(this string serializedString)
        {
            if (!string.IsNullOrWhiteSpace(serializedString) && serializedString.Trim().StartsWith("{") && serializedString.Trim().EndsWith("}"))
            {
                try
                {
                    var deserializedModel = JsonConvert.DeserializeObject<SetDataModel>(serializedString);
                    if (deserializedModel != null)
                    {
                        deserializedModel.TriggerInfo = deserializedModel.TriggerInfo ?? new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() };
                        deserializedModel.TrackingInfo = deserializedModel.TrackingInfo ?? new Tracking { Enabled = false, Description = "", User = "", Action = "", Message = "" };
                        return deserializedModel;
                    }
                }
                catch (Exception)
                {
                    // Fallback to legacy parsing below
                }
            }

            // Rows sit inside a SetDataRows section. The empty-string test skips the row loop when
            // that section is missing or empty, leaving Data as an empty list.
            var setDataRows = GetXmlVal(serializedString, "SetDataRows");
            var list = new List<SetDataModelRow>();
            if (setDataRows != "")
            {
                // Legacy row numbers start at 1, matching the tag SetDataRow1.
                int rowNumber = 1;
                string rowXml = GetXmlVal(setDataRows, string.Format("SetDataRow{0}", rowNumber));
                // Reading stops at the first row number whose section is missing or empty. With
                // SetDataRow1, SetDataRow2 and SetDataRow4, only two rows are returned.
                while (rowXml != "")
                {
                    // The legacy Variable tag fills ToTypeValue and the legacy Value tag fills
                    // FromTypeValue.
                    var item = new SetDataModelRow
                    {
                        ToType = GetXmlVal(rowXml, "ToType"),
                        ToTypeValue = GetXmlVal(rowXml, "Variable"),
                        FromType = GetXmlVal(rowXml, "FromType"),
                        FromTypeValue = GetXmlVal(rowXml, "Value")
                    };
                    list.Add(item);
                    rowNumber++;
                    rowXml = GetXmlVal(setDataRows, string.Format("SetDataRow{0}", rowNumber));
                }
            }

            var model = new SetDataModel
            {
                Data = list,
                TrackingInfo = serializedString.ParseXmlIntoTracking(),
                TriggerInfo = new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() }
            };

            return model;
        }

        internal static RuleModel GetRuleModelFromXml(this string serializedString)
        {
            if (!string.IsNullOrWhiteSpace(serializedString) && serializedString.Trim().StartsWith("{") && serializedString.Trim().EndsWith("}"))
            {
                try
                {
                    var deserializedModel = JsonConvert.DeserializeObject<RuleModel>(serializedString);
                    if (deserializedModel != null)
                    {
                        deserializedModel.TriggerInfo = deserializedModel.TriggerInfo ?? new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() };
                        deserializedModel.TrackingInfo = deserializedModel.TrackingInfo ?? new Tracking { Enabled = false, Description = "", User = "", Action = "", Message = "" };
                        return deserializedModel;
                    }
                }
                catch (Exception)
                {
                    // Fallback to legacy parsing below
                }
            }

            // Rule fields are looked up only inside the SetRuleData section, while tracking is
            // read from the whole string. With no SetRuleData section, GetXmlVal receives an empty
            // string, and every rule field comes back empty.
            var setRuleData = GetXmlVal(serializedString, "SetRuleData");

            var model = new RuleModel
            {
                Name = GetXmlVal(setRuleData, "SetRuleName"),
                SetRuleType1 = GetXmlVal(setRuleData, "SetRuleType1"),
                SetRuleValue1 = GetXmlVal(setRuleData, "SetRuleValue1"),
                Compare = GetXmlVal(setRuleData, "SetRuleCompare"),
                SetRuleType2 = GetXmlVal(setRuleData, "SetRuleType2"),
                SetRuleValue2 = GetXmlVal(setRuleData, "SetRuleValue2"),
                TrackingInfo = serializedString.ParseXmlIntoTracking(),
                TriggerInfo = new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() }
            };

            return model;
        }

        internal static TimerModel GetTimerModelFromXml(this string serializedString)
        {
            int time;

            if (!string.IsNullOrWhiteSpace(serializedString) && serializedString.Trim().StartsWith("{") && serializedString.Trim().EndsWith("}"))
            {
                try
                {
                    var deserializedModel = JsonConvert.DeserializeObject<TimerModel>(serializedString);
                    if (deserializedModel != null)
                    {
                        deserializedModel.TriggerInfo = deserializedModel.TriggerInfo ?? new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() };
                        deserializedModel.TrackingInfo = deserializedModel.TrackingInfo ?? new Tracking { Enabled = false, Description = "", User = "", Action = "", Message = "" };
                        return deserializedModel;
                    }
                }
                catch (Exception)
                {
                    // Fallback to legacy parsing below
                }
            }

            // A SetTimeValue that is missing or not an integer, such as "5m", gives a TimeValue of
            // 0. The unit is kept as raw text from SetValueType.
            var model = new TimerModel
            {
                TimeValue = int.TryParse(serializedString.GetXmlVal("SetTimeValue"), out time) ? time : 0,
                TimeUnit = serializedString.GetXmlVal("SetValueType"),
                TrackingInfo = serializedString.ParseXmlIntoTracking(),
                TriggerInfo = new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() }
            };
            return model;
        }

        internal static List<string> GetButtonsFromXml(this string xml)
        {
            // Get the Section Containing all Buttons
            var buttonsRaw = GetXmlVal(xml, "Buttons");
            List<string> list = new List<string>();
            if (!string.IsNullOrEmpty(buttonsRaw))
            {
                // Button numbering starts at 0, unlike the rows and fields read elsewhere here,
                // which start at 1. The loop ends at the first index whose tag is missing or whose
                // label is empty, so Button0, Button1 and Button3 give a list of two. Searching
                // for "<Button1>", including its closing bracket, keeps it from matching
                // "<Button10>".
                int num = 0;
                // Get the Current Button Name
                string currentButton = GetXmlVal(buttonsRaw, string.Format("Button{0}", num));
                // Start Loop While Button Exists
                while (currentButton != "")
                {
                    list.Add(currentButton);
                    num++;
                    currentButton = GetXmlVal(buttonsRaw, string.Format("Button{0}", num));
                }
            }
            return list;
        }

        internal static DbControlModel GetDbControlModelFromXml(this string serializedString)
        {
            if (!string.IsNullOrWhiteSpace(serializedString) && serializedString.Trim().StartsWith("{") && serializedString.Trim().EndsWith("}"))
            {
                try
                {
                    var deserializedModel = JsonConvert.DeserializeObject<DbControlModel>(serializedString);
                    if (deserializedModel != null)
                    {
                        deserializedModel.TriggerInfo = deserializedModel.TriggerInfo ?? new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() };
                        deserializedModel.TrackingInfo = deserializedModel.TrackingInfo ?? new Tracking { Enabled = false, Description = "", User = "", Action = "", Message = "" };
                        return deserializedModel;
                    }
                }
                catch (Exception)
                {
                    // Fallback to legacy parsing below
                }
            }

            // Legacy tag names differ from the property names here: Database fills DataBase and
            // Commands fills SqlCommand.
            var dbModel = new DbControlModel
            {
                Server = GetXmlVal(serializedString, "Server"),
                User = GetXmlVal(serializedString, "User"),
                Password = GetXmlVal(serializedString, "Password"),
                DataBase = GetXmlVal(serializedString, "Database"),
                SqlCommand = GetXmlVal(serializedString, "Commands"),
                TrackingInfo = serializedString.ParseXmlIntoTracking(),
                TriggerInfo = new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() }
            };

            return dbModel;
        }

        internal static ExportModel TryGetExportModelFromSerializedString(this string serializedString)
        {
            if (!string.IsNullOrWhiteSpace(serializedString) && serializedString.Trim().StartsWith("{") && serializedString.Trim().EndsWith("}"))
            {
                try
                {
                    var deserializedModel = JsonConvert.DeserializeObject<ExportModel>(serializedString);
                    if (deserializedModel != null)
                    {
                        deserializedModel.TriggerInfo = deserializedModel.TriggerInfo ?? new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() };
                        deserializedModel.TrackingInfo = deserializedModel.TrackingInfo ?? new Tracking { Enabled = false, Description = "", User = "", Action = "", Message = "" };
                        return deserializedModel;
                    }
                }
                catch (Exception)
                {
                    // Fallback to legacy parsing below
                }
            }

            // Only tracking is read from legacy export text. Every other ExportModel property
            // keeps the value its type initializes it with.
            var model = new ExportModel { TrackingInfo = serializedString.ParseXmlIntoTracking(), TriggerInfo = new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() } };
            return model;
        }

        internal static ConvertModel TryGetConvertModelFromSerializedString(this string serializedString)
        {
            if (!string.IsNullOrWhiteSpace(serializedString) && serializedString.Trim().StartsWith("{") && serializedString.Trim().EndsWith("}"))
            {
                try
                {
                    var deserializedModel = JsonConvert.DeserializeObject<ConvertModel>(serializedString);
                    if (deserializedModel != null)
                    {
                        deserializedModel.TriggerInfo = deserializedModel.TriggerInfo ?? new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() };
                        deserializedModel.TrackingInfo = deserializedModel.TrackingInfo ?? new Tracking { Enabled = false, Description = "", User = "", Action = "", Message = "" };
                        return deserializedModel;
                    }
                }
                catch (Exception)
                {
                }
            }

            // As with export, only tracking is read from legacy convert text.
            var model = new ConvertModel { TrackingInfo = serializedString.ParseXmlIntoTracking(), TriggerInfo = new Trigger { Enabled = false, TriggerItems = new List<TriggerEvent>() } };
            return model;
        }

        internal static List<FieldImportModel> GetFolderFieldsFromXml(string fieldXml, int processId)
        {
            List<FieldImportModel> list = new List<FieldImportModel>();
            int fieldNumber = 1;
            string fieldText = PD2015.FrmMain.GetXmlVal(fieldXml, string.Format("Field{0}", fieldNumber));
            // Field numbers start at 1, matching SetFolderFieldsToXml. Reading stops at the first
            // missing or empty Field section. Field sections, Display and Type are located through
            // FrmMain.GetXmlVal, while Name, Index and Default use this class's GetXmlVal.
            while (!string.IsNullOrEmpty(fieldText))
            {
                // Index falls back to the field's position when its tag isn't an integer, so a
                // third field with no Index gets 3. Display is false unless its text parses as
                // true, and a Type that doesn't parse becomes String.
                FieldImportModel item = new FieldImportModel
                {
                    ProcessId = processId,
                    // Name and Default were escaped by SetFolderFieldsToXml, so they are unescaped here.
                    Name = System.Net.WebUtility.HtmlDecode(XmlHelper.GetXmlVal(fieldText, "Name")),
                    Index = (int.TryParse(XmlHelper.GetXmlVal(fieldText, "Index"), out var index) ? index : fieldNumber),
                    Default = System.Net.WebUtility.HtmlDecode(XmlHelper.GetXmlVal(fieldText, "Default")),
                    Display = (bool.TryParse(PD2015.FrmMain.GetXmlVal(fieldText, "Display"), out var display) && display),
                    Type = (Enum.TryParse<FieldImportType>(PD2015.FrmMain.GetXmlVal(fieldText, "Type"), out var type)
                        ? type
                        : FieldImportType.String)
                };
                list.Add(item);
                fieldNumber++;
                fieldText = PD2015.FrmMain.GetXmlVal(fieldXml, string.Format("Field{0}", fieldNumber));
            }
            return list;
        }

        /// <summary>
        /// Builds text in the layout GetFolderFieldsFromXml reads, numbering fields from 1.
        /// SecurityElement.Escape turns characters such as &lt; and &amp; in Name and Default into
        /// entities, so a name holding "&lt;/Name&gt;" can't end the tag early for the substring
        /// search. Display is written as lowercase true or false and Type through its enum text,
        /// both of which the reader parses back. An empty list gives only the opening and closing
        /// Fields tags.
        /// </summary>
        internal static string SetFolderFieldsToXml(List<FieldImportModel> fields)
        {
            string text = "<Fields>";
            int num = 1;
            foreach (FieldImportModel field in fields)
            {
                text += string.Format("\r\n                    <Field{0}>\r\n                      <Name>{1}</Name>\r\n                      <Index>{2}</Index>\r\n                      <Default>{3}</Default>\r\n                      <Display>{4}</Display>\r\n                      <Type>{5}</Type>\r\n                    </Field{6}>", num, SecurityElement.Escape(field.Name), field.Index, SecurityElement.Escape(field.Default), field.Display.ToString().ToLower(), field.Type, num);
                num++;
            }
            text += "\n</Fields>";
            return text;
        }

        /// <summary>
        /// Returns the text between the first "&lt;tag&gt;" and the first "&lt;/tag&gt;" in the
        /// string, without parsing XML, so attributes, self-closing tags and nesting aren't
        /// recognized. For "&lt;A&gt;xy&lt;/A&gt;" and tag A, the opening is at 0 and the closing
        /// at 5. The length is 5 - (0 + 1 + 2) = 2, and the result is "xy".
        /// </summary>
        private static string GetXmlVal(this string xmlString, string searchStr)
        {
            // Only the empty string is short-circuited. A null string goes on to IndexOf, which
            // throws.
            if (xmlString == "")
            {
                return "";
            }

            int num = xmlString.IndexOf("<" + searchStr + ">");
            if (num == -1)
            {
                return "";
            }

            // The closing tag is searched from the start of the string, so it has to come after
            // the opening one. If it is missing or comes earlier, the length is negative and
            // Substring throws.
            int num2 = xmlString.IndexOf("</" + searchStr + ">") - (num + searchStr.Length + 2);
            return xmlString.Substring(num + searchStr.Length + 2, num2);
        }

        // Helper to parse legacy tags into Tracking
        private static Tracking ParseXmlIntoTracking(this string xml)
        {
            // Tracking values are read only inside the Tracking section. With no section, every
            // string comes back empty and Enabled is false.
            var trackingRaw = GetXmlVal(xml, "Tracking");
            // Enabled is true only when the Enable tag holds exactly "1"; text such as "true" or "
            // 1" counts as false.
            var model = new Tracking
            {
                Enabled = GetXmlVal(trackingRaw, "Enable") == "1",
                Description = GetXmlVal(trackingRaw, "Description"),
                User = GetXmlVal(trackingRaw, "User"),
                Action = GetXmlVal(trackingRaw, "Action"),
                Message = GetXmlVal(trackingRaw, "Message"),
            };
            return model;
        }
    }
}
