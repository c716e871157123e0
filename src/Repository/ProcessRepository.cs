/*
 * Creates, updates and removes process definitions in ATProcessDefinition through SqlClient
 * commands on the connection string held by DataStore. CreateNewProcess inserts a row and returns
 * its new identity, and UpdateProcessMap replaces the stored map bytes of one process.
 * Delete_Process_Using_ProcessID clears a process's documents, work items, event objects and
 * definition rows inside one transaction, then either deletes the process row or marks it
 * inactive. Its two lookups go through PDRepository.LoadRecordSet, which opens its own connection,
 * so those reads happen outside that transaction.
 */
using PD2015.Helpers;
using PD2015.Repository;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace PD2015.Repository
{
    /// <summary>
    /// Repository class for managing process definitions in the ATProcessDefinition table.
    /// </summary>
    public static class ProcessRepository
    {
        /// <summary>
        /// Captured once when the class is first used; each method reads ConnectionString from it
        /// when it opens its own connection.
        /// </summary>
        private static readonly DataStore DataStore = DataStore.Instance;

        /// <summary>
        /// Creates a new process entry in the ATProcessDefinition table.
        /// </summary>
        internal static int CreateNewProcess(
            string processName,
            int processStatus,
            int processType,
            int processVersion,
            string processGroupId,
            Guid objectId,
            byte[] mapData)
        {
            // Each call opens and disposes its own connection, so nothing is shared between calls.
            using (SqlConnection conn = new SqlConnection(DataStore.ConnectionString))
            {
                conn.Open();

                // Both statements run as one batch: the INSERT, then SCOPE_IDENTITY, which returns
                // the identity created by that insert in this scope and is the value ExecuteScalar
                // reads. DefaultDocTemplate is always written as 1 rather than taken from a
                // parameter.
                string query = @"Insert Into ATProcessDefinition 
                (ProcessName, Status, ProcessType, ProcessVersion, ProcessGroupId, ObjectId, Map, DefaultDocTemplate) 
                Values (@processName, @processStatus, @processType, @processVersion, @processGroupId, @objectId, @imageBytes, 1);
                SELECT SCOPE_IDENTITY() AS NewProcessId;";

                using (SqlCommand cmd = new SqlCommand(query, conn))
                {
                    // AddWithValue infers each SQL type from the CLR value: processGroupId goes as
                    // a string and objectId as a Guid.
                    cmd.Parameters.AddWithValue("@processName", processName);
                    cmd.Parameters.AddWithValue("@processStatus", processStatus);
                    cmd.Parameters.AddWithValue("@processType", processType);
                    cmd.Parameters.AddWithValue("@processVersion", processVersion);
                    cmd.Parameters.AddWithValue("@processGroupId", processGroupId);
                    cmd.Parameters.AddWithValue("@objectId", objectId);

                    // Use a parameter for the image data
                    SqlParameter imageParam = cmd.CreateParameter();
                    // The map parameter is built by hand so its type is fixed as binary instead of
                    // being inferred from the value.
                    imageParam.ParameterName = "@imageBytes";
                    imageParam.DbType = System.Data.DbType.Binary;
                    imageParam.Value = mapData;
                    cmd.Parameters.Add(imageParam);

                    // SCOPE_IDENTITY yields a decimal, so the value passes through its text form:
                    // a new identity 42 arrives as decimal 42, ToString gives "42" and int.Parse
                    // returns 42.
                    return int.Parse(cmd.ExecuteScalar().ToString());
                }
            }                       
        }

        /// <summary>
        /// Updates the map for a given process.
        /// </summary>
        internal static void UpdateProcessMap(int processId, byte[] newMap)
        {
            // A single UPDATE with no explicit transaction, so it is committed on its own.
            using (SqlConnection conn = new SqlConnection(DataStore.ConnectionString))
            {
                conn.Open();

                // When no row has this ProcessId the statement changes nothing and no error is
                // raised, since the affected count is ignored.
                string query = "Update ATProcessDefinition Set Map = @imageBytes Where ProcessId = @processId";
                using (SqlCommand cmd = new SqlCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("@processId", processId);
                    // Here the SQL type of the byte array is inferred by AddWithValue, unlike the
                    // explicitly binary parameter in CreateNewProcess.
                    cmd.Parameters.AddWithValue("@imageBytes", newMap);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes all data related to a process. Optionally, the process definition itself is also removed;
        /// otherwise it is reset to inactive.
        /// Uses a transaction for data integrity.
        /// </summary>
        public static bool Delete_Process_Using_ProcessID(int processId, bool deleteProcess)
        {
            // Every statement below except the two LoadRecordSet lookups runs on this connection
            // inside one transaction, so a failure at any step undoes all earlier deletes.
            using (SqlConnection conn = new SqlConnection(DataStore.ConnectionString))
            {
                // The connection must be open before BeginTransaction can be called on it.
                conn.Open();
                using (SqlTransaction transaction = conn.BeginTransaction())
                {
                    try
                    {
                        // Finds the documents of this process's work items that sit in a named
                        // cabinet. It runs before the work item batch below deletes the ATDocument
                        // rows, because after that the cabinet of each document could no longer be
                        // found. The process id is passed in its string form.
                        var docs = PDRepository.LoadRecordSet(@"
                            SELECT d.DocumentId, dc.CabinetName 
                            FROM ATWorkItem wi
                            INNER JOIN ATDocument d ON wi.WorkItemID = d.WorkItemId
                            INNER JOIN ATDocumentCabinet dc ON d.CabinetID = dc.CabinetID
                            WHERE wi.ProcessID = @processId 
                              AND dc.CabinetName IS NOT NULL 
                              AND dc.CabinetName != ''",
                                                                new System.Collections.Generic.Dictionary<string, object>
                                                                {
                                                                    {"@processId", processId.ToString()}
                                                                }
                                                                );

                        // The cabinet step is skipped entirely when the process has no documents
                        // in a named cabinet.
                        if (docs.Tables[0].Rows.Count > 0)
                        {
                            // Group DocumentIds by CabinetName
                            var cabinetGroups = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();
                            // Groups ids by cabinet: rows (5, A), (7, A) and (9, B) give A with 5
                            // and 7 and B with 9, so one DELETE is built per cabinet rather than
                            // one per document.
                            foreach (DataRow row in docs.Tables[0].Rows)
                            {
                                string cabinetName = row["CabinetName"].ToString();
                                // Both values are read as text, so a DocumentId of 12 becomes "12"
                                // and is written as is into the IN list below.
                                string documentId = row["DocumentId"].ToString();

                                // The first document seen for a cabinet creates its list; later
                                // documents for that cabinet append to it.
                                if (!cabinetGroups.ContainsKey(cabinetName))
                                {
                                    cabinetGroups[cabinetName] = new System.Collections.Generic.List<string>();
                                }
                                cabinetGroups[cabinetName].Add(documentId);
                            }

                            // Build batch statements for each cabinet
                            var deleteStatements = new System.Text.StringBuilder();

                            // Each cabinet has its own table, named ATD_ followed by the cabinet
                            // name.
                            foreach (var cabinet in cabinetGroups)
                            {
                                // The ids are placed into the SQL text as a comma list, so cabinet
                                // A with 5 and 7 becomes IN (5,7).
                                string documentIds = string.Join(",", cabinet.Value);
                                // Any ] in the cabinet name is doubled so the whole name stays
                                // inside the bracketed identifier: a cabinet named Inv]oice gives
                                // [ATD_Inv]]oice].
                                deleteStatements.AppendLine($"DELETE FROM [ATD_{cabinet.Key.Replace("]", "]]")}] WHERE DocumentId IN ({documentIds}); ");
                            }

                            // Execute the batch
                            using (SqlCommand deleteDocumentCmd = new SqlCommand(deleteStatements.ToString(), conn, transaction))
                            {
                                // All cabinet DELETE statements are sent as one batch inside the
                                // transaction.
                                deleteDocumentCmd.ExecuteNonQuery();
                            }
                        }

                        // 1. Cleanup runtime data using temp tables in a single batch

                        using (SqlCommand cmd = new SqlCommand(@"
                            CREATE TABLE #WorkItemsToDelete (WorkItemID INT PRIMARY KEY);
                            
                            INSERT INTO #WorkItemsToDelete (WorkItemID)
                            SELECT WorkItemID 
                            FROM ATWorkItem 
                            WHERE ProcessID = @processId;
                            
                            DELETE wir FROM ATWorkItemReference wir 
                            INNER JOIN #WorkItemsToDelete tmp ON wir.WorkItemId = tmp.WorkItemID;
                            
                            DELETE fis FROM ATFieldInstanceString fis 
                            INNER JOIN #WorkItemsToDelete tmp ON fis.WorkItemId = tmp.WorkItemID;
                            
                            DELETE fid FROM ATFieldInstanceDate fid 
                            INNER JOIN #WorkItemsToDelete tmp ON fid.WorkItemId = tmp.WorkItemID;
                            
                            DELETE fin FROM ATFieldInstanceNumber fin 
                            INNER JOIN #WorkItemsToDelete tmp ON fin.WorkItemId = tmp.WorkItemID;

                            DELETE fio FROM ATFieldInstanceOption fio
                            INNER JOIN #WorkItemsToDelete tmp ON fio.WorkItemId = tmp.WorkItemID;
                            
                            DELETE n FROM ATNote n 
                            INNER JOIN #WorkItemsToDelete tmp ON n.WorkItemId = tmp.WorkItemID;
                            
                            DELETE tr FROM ATTrackingRecord tr 
                            INNER JOIN #WorkItemsToDelete tmp ON tr.WorkItemId = tmp.WorkItemID;
                            
                            DELETE d FROM ATDocument d 
                            INNER JOIN #WorkItemsToDelete tmp ON d.WorkItemId = tmp.WorkItemID;
                            
                            DELETE wi FROM ATWorkItem wi 
                            INNER JOIN #WorkItemsToDelete tmp ON wi.WorkItemId = tmp.WorkItemID;", conn, transaction))
                        {
                            // The batch above copies the process's work item ids into a temp table
                            // first, then deletes every dependent table's rows by joining to those
                            // ids, and removes the ATWorkItem rows themselves last, after the rows
                            // that refer to them.
                            cmd.Parameters.AddWithValue("@processId", processId);
                            cmd.ExecuteNonQuery();
                        }
                        
                        // 2. Cleanup event-related objects (queues, inbox events, buttons, etc.)

                        using (SqlCommand cmd = new SqlCommand(@"
                            CREATE TABLE #EventsToDelete (EventId INT PRIMARY KEY);
                            CREATE TABLE #QueuesToDelete (QueueId INT PRIMARY KEY);
                            CREATE TABLE #InboxToDelete (InboxId int PRIMARY KEY);
                            CREATE TABLE #ButtonToDelete (ButtonId INT PRIMARY KEY);
                            CREATE TABLE #TrackingDefinitionTemplatesToDelete (TrackingDefinitionTemplateId INT PRIMARY KEY);
                            
                            INSERT INTO #EventsToDelete (EventId)
                            SELECT EventId 
                            FROM ATEventDefinition 
                            WHERE ProcessID = @processId;
                            
                            INSERT INTO #QueuesToDelete ([QueueId])
                            SELECT [Id] 
                            FROM ATQueue qe INNER JOIN #EventsToDelete etd ON qe.EventID = etd.EventId
                            
                            INSERT INTO #InboxToDelete ([InboxId])
                            SELECT [InboxId] 
                            FROM ATInboxEvent ie INNER JOIN #EventsToDelete etd ON ie.EventID = etd.EventId AND ie.InboxId IS NOT NULL
                            
                            INSERT INTO #ButtonToDelete ([ButtonId])
                            SELECT Id 
                            FROM ATButton b INNER JOIN #EventsToDelete etd ON b.EventID = etd.EventId

                            INSERT INTO #TrackingDefinitionTemplatesToDelete (TrackingDefinitionTemplateId)
                            SELECT Id 
                            FROM ATTrackingDefinition b INNER JOIN #EventsToDelete etd ON b.EventID = etd.EventId
                            
                            DELETE ATRight 
                            WHERE ObjectGuid IN (
                                SELECT q.objectId 
                                FROM ATQueue q
                                INNER JOIN #EventsToDelete tmp ON q.eventId = tmp.EventId
                            );
                            
                            DELETE ATRight 
                            WHERE ObjectGuid IN (
                                SELECT b.objectId 
                                FROM ATButton b
                                INNER JOIN #EventsToDelete tmp ON b.eventId = tmp.EventId
                            );
                            
                            DELETE tdt FROM ATTrackingDefinitionTemplates tdt
                            INNER JOIN #TrackingDefinitionTemplatesToDelete tmp ON tdt.TrackingDefinitionId = tmp.TrackingDefinitionTemplateId;
                            
                            DELETE tr FROM ATTrackingRecord tr
                            INNER JOIN #ButtonToDelete btd ON tr.LastActionId = btd.ButtonId;

                            DELETE b FROM ATButton b
                            INNER JOIN #ButtonToDelete tmp ON b.Id = tmp.ButtonId;
                            
                            DELETE ce FROM ATConvertEvent ce
                            INNER JOIN #EventsToDelete tmp ON ce.EventId = tmp.EventId;
                            
                            DELETE ee FROM ATExportEvent ee
                            INNER JOIN #EventsToDelete tmp ON ee.EventId = tmp.EventId;
                            
                            DELETE m FROM ATMail m
                            INNER JOIN #EventsToDelete tmp ON m.eventId = tmp.EventId;

                            DELETE timer FROM ATTimer timer
                            INNER JOIN #EventsToDelete tmp ON timer.eventId = tmp.EventId;
                            
                            DELETE ie FROM ATInboxEvent ie
                            INNER JOIN #EventsToDelete tmp ON ie.EventID = tmp.EventId;
                            
                            DELETE q FROM ATQueue q
                            INNER JOIN #InboxToDelete ie ON q.Id = ie.InboxId
                            
                            DELETE q FROM ATQueue q 
                            INNER JOIN #QueuesToDelete tmp ON q.Id = tmp.QueueId;
                            
                            DELETE ett from ATEventTriggerTemplate ett
                            INNER JOIN  #EventsToDelete etd ON etd.eventId = ett.EventId;
                            
                            DROP TABLE #EventsToDelete;
                            DROP TABLE #QueuesToDelete;
                            DROP TABLE #InboxToDelete;
                            DROP TABLE #ButtonToDelete;", conn, transaction))            
                        {
                            // The batch above first collects, into temp tables, the ids of the
                            // process's events and of the queues, inbox queues, buttons and
                            // tracking definitions tied to those events, so the ids stay known
                            // after the rows they came from are deleted. ATRight rows for queues
                            // and buttons are removed while ATQueue and ATButton still hold the
                            // object ids those subqueries read.
                            cmd.Parameters.AddWithValue("@processId", processId);
                            // Within that batch, tracking records whose LastActionId is a
                            // collected button go before the buttons, and queues are removed in
                            // two passes: those named by an inbox event's InboxId, then those tied
                            // directly to an event.
                            cmd.ExecuteNonQuery();
                        }

                        // 3. Cleanup data in definition tables.

                        //Delete ATRight records for guid's that exist in the ATFieldDefinition table for the process.
                        var sql = @"SELECT objectId from ATFieldDefinition where ProcessId = @processId";
                        // Collects the object ids of the process's field definitions before
                        // ATFieldDefinition is cleared below, since the field rights in ATRight
                        // are matched by these ids.
                        Dictionary<string, object> parameters = new Dictionary<string, object>();
                        parameters.Add("@processId", processId.ToString());
                        // This lookup runs on LoadRecordSet's own connection, outside the
                        // transaction.
                        var dataSet = PDRepository.LoadRecordSet(sql, parameters);
                        // The first table holds one row per field definition of the process; with
                        // no fields the loop below does nothing.
                        var fieldSchema = dataSet.Tables[0];

                        foreach (DataRow row in fieldSchema.Rows)
                        {
                            // Each objectId is parsed from its text form; a value that is not a
                            // GUID throws, which rolls the whole transaction back.
                            Guid objectId = Guid.Parse(row[0].ToString());
                            // One DELETE per field definition, each inside the transaction.
                            using (SqlCommand deleteRightsCmd = new SqlCommand("DELETE ATRight WHERE ObjectGuid = @objectId", conn, transaction))
                            {
                                deleteRightsCmd.Parameters.AddWithValue("@objectId", objectId);
                                deleteRightsCmd.ExecuteNonQuery();
                            }
                        }

                        // From here definition tables are cleared by their own ProcessId column
                        // rather than through work items or events.
                        using (SqlCommand cmd = new SqlCommand("DELETE ATTrackingDefinition WHERE ProcessId = @processId", conn, transaction))
                        {
                            cmd.Parameters.AddWithValue("@processId", processId);
                            cmd.ExecuteNonQuery();
                        }

                        // Field definitions are removed only after their rights were deleted
                        // above, because those rights were found through these rows.
                        using (SqlCommand cmd = new SqlCommand("DELETE ATFieldDefinition WHERE ProcessId = @processId", conn, transaction))
                        {
                            cmd.Parameters.AddWithValue("@processId", processId);
                            cmd.ExecuteNonQuery();
                        }

                        using (SqlCommand cmd = new SqlCommand("DELETE ATLink WHERE ProcessId = @processId", conn, transaction))
                        {
                            cmd.Parameters.AddWithValue("@processId", processId);
                            cmd.ExecuteNonQuery();
                        }
                        using (SqlCommand cmd = new SqlCommand("DELETE ATScript WHERE ProcessId = @processId", conn, transaction))
                        {
                            cmd.Parameters.AddWithValue("@processId", processId);
                            cmd.ExecuteNonQuery();
                        }

                        // Event definitions are deleted only now, after the event batch above has
                        // read them to find the queues, buttons and other rows bound to each
                        // event.
                        using (SqlCommand cmd = new SqlCommand("DELETE ATEventDefinition WHERE ProcessId = @processId", conn, transaction))
                        {
                            cmd.Parameters.AddWithValue("@processId", processId);
                            cmd.ExecuteNonQuery();
                        }

                        using (SqlCommand cmd = new SqlCommand("DELETE ATSetData WHERE ProcessId = @processId", conn, transaction))
                        {
                            cmd.Parameters.AddWithValue("@processId", processId);
                            cmd.ExecuteNonQuery();
                        }

                        using (SqlCommand cmd = new SqlCommand("DELETE ATRule WHERE ProcessId = @processId", conn, transaction))
                        {
                            cmd.Parameters.AddWithValue("@processId", processId);
                            cmd.ExecuteNonQuery();
                        }
                        // ATTimer and ATMail rows matched by event were removed in the event
                        // batch; these deletes also remove any rows left that match by ProcessId.
                        using (SqlCommand cmd = new SqlCommand("DELETE ATTimer WHERE ProcessId = @processId", conn, transaction))
                        {
                            cmd.Parameters.AddWithValue("@processId", processId);
                            cmd.ExecuteNonQuery();
                        }

                        using (SqlCommand cmd = new SqlCommand("DELETE ATCode WHERE ProcessId = @processId", conn, transaction))
                        {
                            cmd.Parameters.AddWithValue("@processId", processId);
                            cmd.ExecuteNonQuery();
                        }
                        using (SqlCommand cmd = new SqlCommand("DELETE ATMail WHERE ProcessId = @processId", conn, transaction))
                        {
                            cmd.Parameters.AddWithValue("@processId", processId);
                            cmd.ExecuteNonQuery();
                        }

                        //Delete ATRight records that reference the process object guid
                        using (SqlCommand cmd = new SqlCommand("DELETE ATRight WHERE ObjectGuid in (Select objectId from ATProcessDefinition where ProcessId = @processId)", conn, transaction))
                        {
                            // The process object id is read from ATProcessDefinition, so this
                            // delete and the next must run before that row is removed at the end.
                            cmd.Parameters.AddWithValue("@processId", processId);
                            cmd.ExecuteNonQuery();
                        }

                        //Delete ATProcessDocumentTemplateRight records that reference the process
                        using (SqlCommand cmd = new SqlCommand("DELETE ATProcessDocumentTemplateRight WHERE ProcessObjectId in (Select objectId from ATProcessDefinition where ProcessId = @processId)", conn, transaction))
                        {
                            // The same lookup of the process object id, used for the template
                            // rights of the process.
                            cmd.Parameters.AddWithValue("@processId", processId);
                            cmd.ExecuteNonQuery();
                        }

                        // With deleteProcess true the templates and the process row go as well;
                        // with false both are kept and only the status changes.
                        if (deleteProcess)
                        {
                            //Delete templates
                            using (SqlCommand cmd = new SqlCommand("DELETE ATTemplates WHERE ProcessId = @processId", conn, transaction))
                            {
                                // Templates are deleted before the definition row they belong to.
                                cmd.Parameters.AddWithValue("@processId", processId);
                                cmd.ExecuteNonQuery();
                            }

                            // Finally, delete the process definition record.
                            using (SqlCommand cmd = new SqlCommand("DELETE ATProcessDefinition WHERE ProcessId = @processId", conn, transaction))
                            {
                                // The last delete, after every table that refers to the process
                                // has been cleared.
                                cmd.Parameters.AddWithValue("@processId", processId);
                                cmd.ExecuteNonQuery();
                            }
                        }
                        else
                        {
                            //reset process with Status = 0 (Inactive)
                            using (SqlCommand cmd = new SqlCommand("Update ATProcessDefinition set Status = 0 WHERE ProcessId = @processId", conn, transaction))
                            {
                                // Status 0 marks the kept process as inactive; its name, map and
                                // templates remain.
                                cmd.Parameters.AddWithValue("@processId", processId);
                                cmd.ExecuteNonQuery();
                            }
                        }

                        // None of the deletes above are kept until this commit succeeds.
                        transaction.Commit();
                        // true is returned only when every step ran and the transaction committed.
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Any failure undoes all changes made on this connection; the error is
                        // shown in a message box and reported to the caller as false rather than
                        // thrown.
                        transaction.Rollback();
                        MessageBox.Show("An error occurred in Delete_Process_Using_ProcessID deleting a process: " + ex.Message);
                        return false;
                    }
                }
            }
        }
    }
}
