/*
 * Runs every test body on one background STA thread, so WinForms code behaves as it would on a UI
 * thread. The assembly attribute stops xUnit from running tests in parallel. Run queues a body,
 * waits up to two minutes and rethrows its error. It then cleans up any Idle handlers that Answer
 * registered and disposes every open form. Answer acts on a modal dialog once the message loop
 * goes idle with it showing. Find, Get and Call reach controls, fields and methods through
 * reflection.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LandMgr.Tests
{
    /// <summary>Runs every test body on one UI thread, and reaches the forms' private parts.</summary>
    static class Ui
    {
        /// <summary>
        /// Only the thread started in the static constructor consumes this queue. Nothing calls
        /// CompleteAdding, so that thread's loop never ends.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        /// <summary>
        /// Holds the Idle handlers from Answer so that Run's cleanup can detach any that never
        /// fired. It is only touched on the UI thread.
        /// </summary>
        static readonly List<EventHandler> answers = new List<EventHandler>();

        static Ui()
        {
            Thread thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
            // As a background thread, the endless consumer loop does not keep the test process
            // alive.
            thread.IsBackground = true;
            // The apartment state must be set before Start. WinForms needs STA for modal dialogs
            // and for other COM-based parts.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { body(); }
                    catch (Exception e) { error = e; }
                    finally
                    {
                        // An answer or a form left by this test must not reach the next one.
                        foreach (EventHandler idle in answers) Application.Idle -= idle;
                        answers.Clear();
                        // The forms are copied into a list first, because disposing a form removes
                        // it from OpenForms while the loop is still enumerating it.
                        foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>())) f.Dispose();
                        done.Set();
                    }
                });
                // A body stuck in a modal dialog that nobody answers fails after two minutes
                // instead of hanging the whole run.
                if (!done.Wait(TimeSpan.FromMinutes(2))) throw new TimeoutException("the UI thread hangs");
            }
            // The error is rethrown on the test's own thread so xUnit reports it. The original
            // exception and its stack trace stay available as InnerException.
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>Answers the next modal dialog of type T as a user would, once it shows.</summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            EventHandler idle = null;
            // The lambda detaches itself, so idle is declared before it is assigned.
            idle = (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    // A form that exists but is not yet shown is skipped. The handler stays
                    // attached until a matching form becomes visible.
                    if (f is T && f.Visible)
                    {
                        // Detaching before calling answer makes the handler act only once, even if
                        // answer causes further idle events.
                        Application.Idle -= idle;
                        answer((T)f);
                        return;
                    }
                }
            };
            Application.Idle += idle;
            answers.Add(idle);
        }

        /// <summary>Answers the next file dialog by typing the file name and pressing Open.</summary>
        public static void AnswerFileDialog(string fileName)
        {
            Answer<Form>(form =>
            {
                Find<ComboBox>(form, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                // The "&" is removed because it marks a mnemonic in button text.
                Find<Button>(form, b => b.Text.Replace("&", "") == "Open").PerformClick();
            });
        }

        /// <summary>
        /// Searches depth-first, testing each child before that child's descendants, and returns
        /// the first match or null. The parent itself is never tested.
        /// </summary>
        public static T Find<T>(Control parent, Func<T, bool> match = null) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T hit = c as T;
                if (hit != null && (match == null || match(hit))) return hit;
                hit = Find(c, match);
                if (hit != null) return hit;
            }
            return null;
        }

        public static T Get<T>(object target, string name)
        {
            // Throws MissingFieldException when no field has this name, and InvalidCastException
            // when the value is not a T.
            return (T)Member(target.GetType(), name).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                // The name must identify one method. An overloaded name makes GetMethod throw
                // AmbiguousMatchException.
                return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // The exception is unwrapped so that tests see the invoked method's own exception
                // type.
                throw e.InnerException;
            }
        }

        static FieldInfo Member(Type type, string name)
        {
            // The walk goes up through the base types, because GetField with NonPublic does not
            // return private fields that a base class declares.
            for (; type != null; type = type.BaseType)
            {
                FieldInfo f = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f;
            }
            throw new MissingFieldException(name);
        }
    }
}
