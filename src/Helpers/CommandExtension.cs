/*
 * Extension methods that load a caller-supplied SqlCommand with parameterized SQL for the workflow
 * tables: mail, export, convert, queue, inbox, inbox assignment, button, tracking definition,
 * tracking templates, trigger templates, document template rights and an event id lookup. All but
 * two only set CommandText and parameters, so the caller chooses how to execute and owns the
 * connection and any transaction on the command. InsertTrackingDefinitionTemplates and
 * InsertTriggerTemplateEventConnection build a multi-row INSERT and execute it at once. The queue,
 * inbox and tracking definition inserts end with SELECT SCOPE_IDENTITY(), giving back the new row
 * id that later methods take as queueId, inboxId or trackingDefinitionId.
 */
using Microsoft.Office.Interop.Visio;
using PD2015.Models;
using System;
using System.Data.SqlClient;

namespace PD2015.Helpers
{
    internal static class CommandExtension
    {
        /// <summary>
        /// Prepares one ATMail row for an event of a process. Null text fields become empty strings
        /// and null address arrays become empty lists, so no parameter is ever given a null value.
        /// </summary>
        internal static void GetInsertMailDataCommand(this SqlCommand command, int eventId, int processId, MailModel mailModel)
        {
            command.CommandText = @"INSERT INTO [dbo].[ATMail] ([EventID], [ProcessID], [ConnectionId], [Recipient], [CC], [BCC], [From], [Reply], [Subject], [Message], [Enable], [Priority])
                     VALUES (@eventId, @processId, @connectionId, @recipient, @cc, @bcc, @from, @reply, @subject, @message, @enable, @priority)";
            command.Parameters.Clear();
            command.Parameters.AddRange(new[]
            {
                new SqlParameter("@eventId", eventId),
                new SqlParameter("@processId", processId),
                new SqlParameter("@connectionId", mailModel.ServerId),
                new SqlParameter("@recipient", string.Join(";", mailModel.Recipients ?? new string[0])),
                new SqlParameter("@cc", string.Join(";", mailModel.CC ?? new string[0])),
                new SqlParameter("@bcc", string.Join(";", mailModel.BCC ?? new string[0])),
                new SqlParameter("@from", mailModel.From ?? string.Empty),
                new SqlParameter("@reply", mailModel.ReplyTo ?? string.Empty),
                new SqlParameter("@subject", mailModel.Subject ?? string.Empty),
                new SqlParameter("@message", (mailModel.Message ?? string.Empty).Replace("\n","<br />")),
                new SqlParameter("@enable", mailModel.Enabled),
                new SqlParameter("@priority", mailModel.Priority)
            });
        }

        /// <summary>
        /// Prepares one ATExportEvent row linking a template to the event at the item's Order
        /// position.
        /// </summary>
        internal static void GetInsertExportDataCommand(this SqlCommand command, int eventId,
            ExportEventItem exportModelItem)
        {
            command.CommandText = @"INSERT INTO [dbo].[ATExportEvent] ([EventID], [TemplateId], [Order], [Description])
                     VALUES (@eventId, @templateId, @order, @description)";
            command.Parameters.Clear();
            command.Parameters.AddRange(new[]
            {
                new SqlParameter("@eventId", eventId),
                new SqlParameter("@templateId", exportModelItem.TemplateId),
                new SqlParameter("@order", exportModelItem.Order),
                new SqlParameter("@description", exportModelItem.Description)
            });
        }

        /// <summary>
        /// Same column shape as the export insert, but it targets ATConvertEvent.
        /// </summary>
        internal static void GetInsertConvertDataCommand(this SqlCommand command, int eventId,
            ConvertEventItem convertModelItem)
        {
            command.CommandText = @"INSERT INTO [dbo].[ATConvertEvent] ([EventID], [TemplateId], [Order], [Description])
                     VALUES (@eventId, @templateId, @order, @description)";
            command.Parameters.Clear();
            command.Parameters.AddRange(new[]
            {
                new SqlParameter("@eventId", eventId),
                new SqlParameter("@templateId", convertModelItem.TemplateId),
                new SqlParameter("@order", convertModelItem.Order),
                new SqlParameter("@description", convertModelItem.Description)
            });
        }

        /// <summary>
        /// Prepares a queue insert. queue.DbName fills both the Queue and Alias columns, and
        /// SortType 3 and Type 1 are fixed literals in the SQL.
        /// </summary>
        internal static void InsertQueueDataCommand(this SqlCommand command,
            Queue queue, int eventId, int processId)
        {
            // The second statement returns the identity of the row just inserted as NewQueueId, in
            // the same scope, so the caller can read it from the command's result.
            command.CommandText = @"Insert into ATQueue (Queue, EventId, ProcessId, SortType, Type,  Alias, ObjectId, Signable)
                  Values (@queueNameInDb, @eventId, @processId, 3, 1,  @queueAliasInDb, @queueGuidValue, @signable);
                  SELECT SCOPE_IDENTITY() AS NewQueueId;";
            command.Parameters.Clear();
            command.Parameters.AddRange(new[]
            {
                new SqlParameter("@queueNameInDb", queue.DbName),
                new SqlParameter("@eventId", eventId),
                new SqlParameter("@processId", processId),
                new SqlParameter("@queueAliasInDb", queue.DbName),
                new SqlParameter("@signable", queue.Signable),
                new SqlParameter("@queueGuidValue", Guid.NewGuid())
            });
        }


        /// <summary>
        /// Like the queue insert, but the name and alias are separate arguments and no Signable
        /// value is written. The new id comes back as NewInboxId.
        /// </summary>
        internal static void InsertInboxDataCommand(this SqlCommand command, string inboxNameInDb, string inboxAliasInDb, int eventId,
            int processId)
        {
            command.CommandText = @"Insert into ATQueue (Queue,EventId, ProcessId, SortType, Type, Alias, ObjectId)
                  Values(@inboxNameInDb, @eventId, @processId, 3, 1, @inboxAliasInDb, @inboxGuidValue);
                  SELECT SCOPE_IDENTITY() AS NewInboxId;";
            command.Parameters.Clear();
            command.Parameters.AddRange(new[]
            {
                new SqlParameter("@inboxNameInDb", inboxNameInDb),
                new SqlParameter("@eventId", eventId),
                new SqlParameter("@processId", processId),
                new SqlParameter("@inboxAliasInDb", inboxAliasInDb),
                new SqlParameter("@inboxGuidValue", Guid.NewGuid())
            });
        }

        /// <summary>
        /// Links an inbox to an event with an assignment value. The enum is stored as its integer
        /// value.
        /// </summary>
        internal static void InsertInboxEventDataCommand(this SqlCommand command, string inboxAssignmentValue, int eventId, int inboxId, Enums.AssignmentType assignmentType)
        {
            command.CommandText = @"
                  Insert into ATInboxEvent ([InboxAssignment], [EventID], [InboxId], [AssignmentTypeId])
                  Values (@currentInboxAssignmentValue, @inboxEventId, @inboxId, @assignmentType)";
            command.Parameters.Clear();
            command.Parameters.AddRange(new[]
            {
                new SqlParameter("@currentInboxAssignmentValue", inboxAssignmentValue),
                new SqlParameter("@inboxEventId", eventId),
                new SqlParameter("@inboxId", inboxId),
                new SqlParameter("@assignmentType", (int)assignmentType)
            });
        }

        /// <summary>
        /// Prepares an ATButton row for a queue and event. The value is also passed upper-cased. A
        /// null buttonValue throws at ToUpper, after the old parameters have already been cleared.
        /// </summary>
        internal static void GetInsertButtonCommand(this SqlCommand command, string buttonValue, int buttonIndex, int queueId,
            int eventId)
        {
            command.CommandText = @"Insert into ATButton (ButtonName, ButtonValue, ButtonIndex, QueueId, EventId, ObjectId)
                  Values (@buttonValue, @buttonName, @buttonIndex, @queueId, @inboxEventId, @guidValue)";
            command.Parameters.Clear();
            command.Parameters.AddRange(new[]
            {
                new SqlParameter("@buttonValue", buttonValue),
                new SqlParameter("@buttonName", buttonValue.ToUpper()),
                new SqlParameter("@buttonIndex", buttonIndex),
                new SqlParameter("@queueId", queueId),
                new SqlParameter("@inboxEventId", eventId),
                new SqlParameter("@guidValue", Guid.NewGuid())
            });
        }

        /// <summary>
        /// Prepares an ATTrackingDefinition insert that returns the new id as
        /// NewTrackingDefinitionId, which is the value InsertTrackingDefinitionTemplates expects.
        /// </summary>
        internal static void GetInsertTrackingDefinitionCommand(this SqlCommand command, int processId, int eventId, string eventName,
            Models.Tracking tracking)
        {
            command.CommandText = @"Insert into ATTrackingDefinition([ProcessId], [EventId], [EventName], [Enable], [EnableExternal], [Description], [Action], [User], [Message])
                         Values (@processId, @eventId, @eventName, @enable, @enableExternal, @description, @action, @user, @message);
                        SELECT SCOPE_IDENTITY() AS NewTrackingDefinitionId;";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@processId", processId);
            command.Parameters.AddWithValue("@eventId", eventId);
            command.Parameters.AddWithValue("@eventName", eventName);
            command.Parameters.AddWithValue("@enable", tracking.Enabled);
            command.Parameters.AddWithValue("@enableExternal", tracking.CustomTrackingEnabled);
            command.Parameters.AddWithValue("@description", tracking.Description);
            // An empty or null Action or User is written as DBNull, so the column holds NULL
            // rather than an empty string.
            if (string.IsNullOrEmpty(tracking.Action))
            {
                command.Parameters.AddWithValue("@action", DBNull.Value);
            }
            else
            {
                command.Parameters.AddWithValue("@action", tracking.Action);
            }

            if (string.IsNullOrEmpty(tracking.User))
            {
                command.Parameters.AddWithValue("@user", DBNull.Value);
            }
            else
            {
                command.Parameters.AddWithValue("@user", tracking.User);
            }

            command.Parameters.AddWithValue("@message", tracking.Message);
        }

        /// <summary>
        /// Inserts all tracking templates for one definition in a single statement and runs it
        /// immediately. It expects at least one item, because the items supply the only row tuples
        /// after VALUES.
        /// </summary>
        internal static void InsertTrackingDefinitionTemplates(this SqlCommand command,
            int trackingDefinitionId,
            System.Collections.Generic.List<Models.CustomTrackingEvent> customTrackingEvents)
        {
            command.Parameters.Clear();
            var customTrackingEventsDataList = new System.Collections.Generic.List<string>();
            for (int i = 0; i < customTrackingEvents.Count; i++)
            {
                // Index-suffixed names keep each row's parameters distinct. Two items give
                // "(@trackingDefinitionId, @templateId0, @templateOrder0, @templateDescription0),
                // (@trackingDefinitionId, @templateId1, @templateOrder1, @templateDescription1)".
                customTrackingEventsDataList.Add($"(@trackingDefinitionId, @templateId{i}, @templateOrder{i}, @templateDescription{i})");
                command.Parameters.AddWithValue($"@templateId{i}", customTrackingEvents[i].TemplateId);
                command.Parameters.AddWithValue($"@templateOrder{i}", customTrackingEvents[i].Order);
                command.Parameters.AddWithValue($"@templateDescription{i}", customTrackingEvents[i].Description);
            }

            var customTrackingEventsString =
                $"INSERT INTO ATTrackingDefinitionTemplates ([TrackingDefinitionId], [TemplateId], [Order], [Description]) VALUES " + string.Join(", ", customTrackingEventsDataList) + ";";
            // The definition id is shared by every row, so it is added once. Parameter order does
            // not matter because the SQL binds them by name.
            command.Parameters.AddWithValue("@trackingDefinitionId", trackingDefinitionId);
            command.CommandText = customTrackingEventsString;
            command.ExecuteNonQuery();
            // Clearing after execution leaves the command free of this method's parameters for the
            // caller's next use.
            command.Parameters.Clear();
        }

        internal static void InsertTriggerTemplateEventConnection(this SqlCommand command, bool triggerEnabled, int eventId,
            System.Collections.Generic.List<Models.TriggerEvent> triggerEvents)
        {
            command.Parameters.Clear();
            var triggerTemplateDataList = new System.Collections.Generic.List<string>();
            for (int i = 0; i < triggerEvents.Count; i++)
            {
                triggerTemplateDataList.Add($"(@eventId, @templateId{i}, @templateOrder{i}, @enabled{i}, @templateDescription{i})");
                command.Parameters.AddWithValue($"@templateId{i}", triggerEvents[i].TemplateId);
                command.Parameters.AddWithValue($"@templateOrder{i}", triggerEvents[i].Order);
                command.Parameters.AddWithValue($"@enabled{i}", triggerEnabled);
                command.Parameters.AddWithValue($"@templateDescription{i}", triggerEvents[i].Description);
            }

            var triggerTemplateString =
                $"INSERT INTO ATEventTriggerTemplate ([EventId], [TemplateId], [Order], [Enabled], [Description]) VALUES " + string.Join(", ", triggerTemplateDataList) + ";";
            command.Parameters.AddWithValue("@eventId", eventId);
            command.CommandText = triggerTemplateString;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Grants a document template to a process with a fixed AllowRights value of 10. It adds
        /// parameters without clearing, so the command must not already hold these names.
        /// </summary>
        internal static void GetInsertProcessTemplateCommand(this SqlCommand command, Guid processGuid, Guid templateGuid)
        {
            command.CommandText =
                "INSERT INTO ATProcessDocumentTemplateRight (ProcessObjectId, AllowRights, DocumentTemplateObjectId) VALUES (@ProcessObjectId, @documentCabinetId, @DocumentTemplateObjectId)";
            command.Parameters.AddWithValue("@ProcessObjectId", processGuid);
            command.Parameters.AddWithValue("@documentCabinetId", 10);
            command.Parameters.AddWithValue("@DocumentTemplateObjectId", templateGuid);
        }

        /// <summary>
        /// Prepares a lookup of the EventID for an event name within a process. The caller runs it
        /// and reads the result.
        /// </summary>
        internal static void GetEventIdByEventNameAndProcessIdSqlCommand(this SqlCommand command, string eventName, int processId)
        {
            command.CommandText =
                "Select EventID from ATEventDefinition where EventName = @eventName and processId = @processId";
            command.Parameters.Clear();
            command.Parameters.AddRange(new[]
            {
                new SqlParameter("@eventName", eventName),
                new SqlParameter("@processId", processId),
            });
        }
    }
}
