/*
 * These helpers drive forms by reflection, rebuild and query the test database, and read saved
 * Word files. Ui reaches private handlers and fields by name and answers modal windows from a UI
 * timer. Db rebuilds the schema and runs raw SQL on its own connections, and it also repoints
 * DBUtils and grants all capabilities. Parallel running is turned off because every test shares
 * one database, the working folder and Program's static capability table.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using MySql.Data.MySqlClient;
using RalviRen;
using W = DocumentFormat.OpenXml.Wordprocessing;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RalviRen.Tests
{
    /// <summary>Drives forms the way a user does, and answers the modal windows that they open.</summary>
    internal static class Ui
    {
        /// <summary>
        /// Runs the action; every modal window it opens (message boxes included) is handed to
        /// onWindow, and closed afterwards with the answer that onWindow returns. Returns the
        /// message boxes' texts, in order.
        /// </summary>
        public static List<string> Run(Action action, Func<Form, DialogResult> onWindow = null)
        {
            var said = new List<string>();
            var seen = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI message loop, and ShowDialog runs its own
            // loop, so ticks still fire while action is blocked inside a modal window. A tick
            // comes about every 50 ms.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The list is copied first because closing a form changes Application.OpenForms
                // during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // The seen set makes sure each modal window is answered only once, and windows
                    // that are not modal are left alone.
                    if (!form.Modal || !seen.Add(form)) continue;
                    // Message boxes are recognised by a private msgbox_text field, and each one is
                    // recorded as "Title: text", for example "Invalid Payment: You are missing the
                    // Check number".
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null) said.Add(form.Text + ": " + text.GetValue(form));
                    DialogResult answer = onWindow == null ? DialogResult.OK : onWindow(form);
                    // A DialogResult of None would leave the modal window open, so it is replaced
                    // with Cancel.
                    form.DialogResult = answer == DialogResult.None ? DialogResult.Cancel : answer;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return said;
        }

        /// <summary>Lets the form's timers run for the given time.</summary>
        public static void Pump(int milliseconds)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            // DoEvents lets queued timer ticks run, with a 10 ms sleep between passes.
            while (DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        public static object Call(object target, string method, params object[] args)
        {
            // A Type can be passed as the target to call a static method, which is then invoked
            // with a null instance.
            Type type = target as Type ?? target.GetType();
            // The method is found by name alone, so the name must be unique on that type.
            MethodInfo info = type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            try { return info.Invoke(target is Type ? null : target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Clicks a button by calling its Click handler.</summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            // Only the runtime type's own fields are searched, so a private field declared on a
            // base class is not found.
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }
    }

    /// <summary>The test server's calsatroo_oms database, made afresh from db/schema.sql for each test.</summary>
    internal static class Db
    {
        private static string Connection(string database)
        {
            var s = ConfigurationManager.AppSettings;
            // A null database leaves out the Database part, which is needed to connect before the
            // database exists.
            return "Server=" + s["DbHost"] + ";port=" + s["DbPort"] + (database == null ? "" : ";Database=" + database) +
                ";User Id=" + s["DbUser"] + ";password=" + s["DbPassword"] + ";SslMode=none;";
        }

        public static void Reset(string database = "calsatroo_oms")
        {
            // One command drops the database, creates it, switches to it and runs all of
            // schema.sql from the working folder.
            using (var conn = new MySqlConnection(Connection(null)))
            using (var command = new MySqlCommand("DROP DATABASE IF EXISTS `" + database + "`; CREATE DATABASE `" + database +
                "`; USE `" + database + "`;" + File.ReadAllText("schema.sql"), conn))
            {
                conn.Open();
                command.ExecuteNonQuery();
            }
            // After the rebuild, DBUtils is pointed at year "2020" before it reconnects, and every
            // capability is granted so that permission checks in handlers pass.
            DBUtils.UpdateDatabaseName("2020");
            DBUtils.EstablishConnection();
            foreach (string key in Program.capKeys) Program.userCapability[key] = true;
        }

        /// <summary>Runs SQL whose values are given as @p0, @p1, ...</summary>
        public static void Exec(string sql, params object[] values)
        {
            Scalar(sql, values);
        }

        public static object Scalar(string sql, params object[] values)
        {
            using (var conn = new MySqlConnection(Connection("calsatroo_oms")))
            using (var command = new MySqlCommand(sql, conn))
            {
                // Values are bound in order as @p0, @p1 and so on.
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                return command.ExecuteScalar();
            }
        }

        public static string Property(string name)
        {
            // If no row matches, ExecuteScalar returns null and so does this.
            return (string)Scalar("SELECT Value FROM Properties WHERE Property = @p0", name);
        }
    }

    /// <summary>What a saved .docx copy holds: bookmark texts and table cells.</summary>
    internal class SavedDoc
    {
        public readonly Dictionary<string, string> Bookmarks = new Dictionary<string, string>();
        public readonly List<List<List<string>>> Tables = new List<List<List<string>>>();

        /// <summary>Reads the newest file whose name starts with prefix in the working folder, and deletes it.</summary>
        public static SavedDoc Latest(string prefix)
        {
            // The newest file is chosen by last write time. Last throws if no file matches.
            string path = Directory.GetFiles(".", prefix + "*.docx").OrderBy(File.GetLastWriteTimeUtc).Last();
            var doc = new SavedDoc();
            using (var word = WordprocessingDocument.Open(path, false))
            {
                W.Body body = word.MainDocumentPart.Document.Body;
                foreach (W.BookmarkStart start in body.Descendants<W.BookmarkStart>())
                {
                    string text = "";
                    // The text collected runs from the bookmark start up to the next BookmarkEnd
                    // sibling, or to the end of the parent if there is none.
                    for (var next = start.NextSibling(); next != null && !(next is W.BookmarkEnd); next = next.NextSibling()) text += next.InnerText;
                    // If a name appears twice, the later bookmark wins.
                    doc.Bookmarks[start.Name] = text;
                }
                foreach (W.Table table in body.Elements<W.Table>())
                {
                    // Only top-level tables are read, each one as rows of cell texts.
                    doc.Tables.Add(table.Elements<W.TableRow>().Select(r => r.Elements<W.TableCell>().Select(c => c.InnerText).ToList()).ToList());
                }
            }
            // Every matching file is deleted, not just the newest, so the next call sees only new
            // output.
            foreach (string file in Directory.GetFiles(".", prefix + "*.docx")) File.Delete(file);
            return doc;
        }
    }
}
