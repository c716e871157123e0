/*
 * Exercises the repositories and FrmMain's data methods against a database that each test gets on
 * its own through the TestDatabase field, released when xUnit disposes the class instance.
 * NewProcess stores processes through ProcessRepository. Private form members are reached by
 * reflection: Uninitialized builds FrmMain or FormFields without running their constructors, Call
 * invokes a non-public method on them, and fields such as SQLGlobalCommand are set directly so a
 * method can run without the form's start-up. Results are read back through PDRepository,
 * FrmMain.GetRecordValue or the test database's Scalar.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using PD2015.Enums;
using PD2015.Models;
using PD2015.Repository;
using Xunit;

namespace PD2015.Tests
{
    /// <summary>
    /// Process groups, processes, their fields and their deletion through the program's own
    /// repositories and FrmMain's SQL, each on a database made fresh from schema.sql.
    /// </summary>
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own database,
        /// released again by Dispose.
        /// </summary>
        private readonly TestDatabase database = new TestDatabase();

        public void Dispose() => database.Dispose();

        /// <summary>
        /// Stores a process with the given name in group groupId, passed as text, under a new GUID
        /// and with a three-byte map that NewGroupAndProcessAppearInTheTree reads back; the
        /// returned id keys the rows the tests add.
        /// </summary>
        private static int NewProcess(string name, int groupId = 1) =>
            ProcessRepository.CreateNewProcess(name, 0, 0, 1, groupId.ToString(), Guid.NewGuid(), new byte[] { 1, 2, 3 });

        private static T Uninitialized<T>()
        {
            // Creates the object without running its constructor, so no window, controls or
            // connection exist; only what a test assigns by reflection is set.
            var form = FormatterServices.GetUninitializedObject(typeof(T));
            // Keeps the finalizer from running later on an object whose constructor never ran.
            GC.SuppressFinalize(form);
            return (T)form;
        }

        /// <summary>
        /// Looks the private instance method up by name alone, so it must not be overloaded;
        /// callers cast the returned object themselves.
        /// </summary>
        private static object Call(object target, string method, params object[] arguments) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, arguments);

        [Fact]
        public void NewGroupAndProcessAppearInTheTree()
        {
            // treeView1 is static and shared between tests, so a fresh control holding only the
            // root node is set up before the group is created.
            FrmMain.treeView1 = new TreeView();
            FrmMain.treeView1.Nodes.Add("Process Groups");
            FrmNewProcess.addProcess = "Sales";
            int groupId = FrmMain.Create_New_Process_Group_SQL("Sales");
            int processId = NewProcess("Orders", groupId);

            // Replaced by an empty control, so everything LoadTreeView shows, root node included,
            // comes from the database.
            FrmMain.treeView1 = new TreeView();
            Assert.True(FrmMain.LoadTreeView());

            var group = (TreeNode)Assert.Single(FrmMain.treeView1.Nodes[0].Nodes);
            Assert.Equal("Sales", group.Text);
            // A process node reads as the name, two spaces, "- v" and the version, which is 1 for
            // a new process.
            Assert.Equal("Orders  - v1", ((TreeNode)Assert.Single(group.Nodes)).Text);
            var map = PDRepository.LoadRecordSet("Select Map From ATProcessDefinition Where ProcessId = @processId",
                new Dictionary<string, object> { { "@processId", processId } });
            Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])map.Tables[0].Rows[0]["Map"]);
        }

        [Fact]
        public void ProcessFieldsAreSavedReadBackAndReplaced()
        {
            int processId = NewProcess("Orders");
            var fields = new List<ProcessField>
            {
                new ProcessField { Name = "Customer", Alias = "Customer Name", Index = 1, InitialValue = "none" },
                new ProcessField { Name = "Amount", Alias = "Amount", Index = null, Type = ProcessFieldsType.Number, Display = false },
                new ProcessField { Name = "Decision", Alias = "Decision", Index = 3 }
            };
            ProcessFieldsRepository.SaveProcessFields(fields, processId);

            var saved = ProcessFieldsRepository.GetProcessFieldsByProcessId(processId);
            // Only two of the three saved rows come back: the Decision row, stored with Index 3,
            // is not returned by the read.
            Assert.Equal(new[] { "Customer", "Amount" }, saved.ConvertAll(f => f.Name));
            // Type and Display were not set on Customer, so these are their stored defaults,
            // String and true.
            Assert.Equal((1, "Customer Name", ProcessFieldsType.String, "none", true), (saved[0].Index.Value, saved[0].Alias, saved[0].Type, saved[0].InitialValue, saved[0].Display));
            // Amount was saved with no InitialValue and comes back with an empty string, not null.
            Assert.Equal((null, ProcessFieldsType.Number, "", false), (saved[1].Index, saved[1].Type, saved[1].InitialValue, saved[1].Display));

            // The list as it is read back, without the Decision row, with a name changed in case only.
            saved[0].Name = "CUSTOMER";
            saved[0].InitialValue = "walk-in";
            saved.RemoveAt(1);
            // Saving the shortened list replaces the process's fields: Amount goes, and Customer
            // is kept once, under its new case and value.
            ProcessFieldsRepository.SaveProcessFields(saved, processId);

            ProcessField customer = Assert.Single(ProcessFieldsRepository.GetProcessFieldsByProcessId(processId));
            Assert.Equal(("CUSTOMER", "walk-in"), (customer.Name, customer.InitialValue));
            // The Decision row was never in the read-back list, and it is still stored after the
            // replacement.
            Assert.Equal(1, database.Scalar("Select count(1) From ATFieldDefinition Where FieldName = 'Decision'"));
        }

        [Fact]
        public void DeletingAProcessRemovesItsRowsAndLeavesOtherProcessesAlone()
        {
            int orders = NewProcess("Orders");
            // Both processes get one row in every table the delete covers, so a delete that
            // reached beyond its process would drop a count below one.
            foreach (int processId in new[] { orders, NewProcess("Invoices") })
            {
                ProcessFieldsRepository.SaveProcessFields(new List<ProcessField> { new ProcessField { Name = "Customer" } }, processId);
                database.Scalar("Insert into ATWorkItem (ProcessID) Values (@processId)", ("@processId", processId));
                // SCOPE_IDENTITY returns the new event's id, which ties the queue, button and
                // tracking rows to this event.
                int eventId = database.Scalar("Insert into ATEventDefinition (ProcessID, EventName, EventTypeID) Values (@processId, @name, 2); SELECT SCOPE_IDENTITY()",
                    ("@processId", processId), ("@name", "Approve"));
                var queueGuid = Guid.NewGuid();
                int queueId = database.Scalar("Insert into ATQueue (Queue, EventId, ProcessId, SortType, Type, ObjectId) Values (@name, @eventId, @processId, 3, 1, @guid); SELECT SCOPE_IDENTITY()",
                    ("@name", "Approve"), ("@eventId", eventId), ("@processId", processId), ("@guid", queueGuid));
                // This ATRight row is linked to the queue only through the queue's ObjectId GUID,
                // not through a process id.
                database.Scalar("Insert into ATRight (ObjectGuid) Values (@guid)", ("@guid", queueGuid));
                database.Scalar("Insert into ATButton (ButtonName, ButtonValue, ButtonIndex, QueueId, EventId, ObjectId) Values (@name, @value, 0, @queueId, @eventId, @guid)",
                    ("@name", "Ok"), ("@value", "OK"), ("@queueId", queueId), ("@eventId", eventId), ("@guid", Guid.NewGuid()));
                database.Scalar("Insert into ATTrackingDefinition (ProcessId, EventId, EventName, [Enable], EnableExternal) Values (@processId, @eventId, @name, 1, 0)",
                    ("@processId", processId), ("@eventId", eventId), ("@name", "Approve"));
            }

            Assert.True(ProcessRepository.Delete_Process_Using_ProcessID(orders, true));

            // Only the rows of the other process are left.
            foreach (string table in new[] { "ATProcessDefinition", "ATFieldDefinition", "ATWorkItem", "ATEventDefinition", "ATQueue", "ATRight", "ATButton", "ATTrackingDefinition" })
                Assert.True(FrmMain.GetRecordValue($"Select count(1) as cnt from {table}", "cnt") == "1", table);
            Assert.Equal("Invoices", FrmMain.GetRecordValue("Select ProcessName from ATProcessDefinition", "ProcessName"));
        }

        [Fact]
        public void BuildWritesABranchRowOnceAndThenUpdatesItsNextEvent()
        {
            FrmMain.current_processId = NewProcess("Orders");
            var form = Uninitialized<FrmMain>();
            using (var connection = new SqlConnection(database.ConnectionString))
            {
                connection.Open();
                // Gives the unconstructed form its command field, bound to an open connection on
                // the test database; the using block closes that connection after both calls.
                typeof(FrmMain).GetField("SQLGlobalCommand", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, connection.CreateCommand());

                // The first call writes the Decision row for the action Yes.
                Assert.True((bool)Call(form, "UpWriteTask", "Check", "Yes", "Decision.4", null));
                typeof(FrmMain).GetField("nextEventID", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, 42);
                // The same task name in other case, after nextEventID is set to 42: the single row
                // found below shows the existing row was updated with NextEventID 42 rather than a
                // second row added.
                Assert.True((bool)Call(form, "UpWriteTask", "check", "Yes", "Decision.4", null));
            }

            var rows = PDRepository.LoadRecordSet("Select EventTypeID, NextEventID from ATEventDefinition Where Action = @action",
                new Dictionary<string, object> { { "@action", "Yes" } }).Tables[0].Rows;
            Assert.Equal(1, rows.Count);
            // EventTypeID is compared as text with the enum's number.
            Assert.Equal(((int)ATEventType.Decision).ToString(), rows[0][0].ToString());
            Assert.Equal("42", rows[0][1].ToString());
        }

        [Fact]
        public void OptionFieldSqlIsAcceptedWhenItRunsAndRefusedWhenTheDatabaseRejectsIt()
        {
            var form = Uninitialized<FormFields>();
            var field = typeof(FormFields).GetField("CurrentProcessFieldData", BindingFlags.Instance | BindingFlags.NonPublic);

            // TestOptionInitialValueSql runs the field's InitialValue as a query on the test
            // database, and a query that runs gives true.
            field.SetValue(form, new ProcessField { InitialValue = "SELECT UserName FROM ATUser" });
            Assert.True((bool)Call(form, "TestOptionInitialValueSql", true));

            // A misspelt column makes the database reject the query; the method then returns false
            // instead of throwing.
            field.SetValue(form, new ProcessField { InitialValue = "SELECT UserNam FROM ATUser" });
            Assert.False((bool)Call(form, "TestOptionInitialValueSql", true));

            // A SELECT that copies rows into a new table with INTO is refused by the checker.
            Assert.False(Helpers.SqlHelper.IsSafeSelectQuery("SELECT UserName INTO UserCopy FROM ATUser"));
        }
    }
}
