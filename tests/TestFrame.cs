/*
 * Stands in for the FDT frame around the DTM. Its constructor resets the static dialog, file and
 * bus state shared between tests, attaches a simulated sensor at the given node, and then lets
 * FrameHost create the DTM, optionally from a project file. Tests read and write data items by
 * name through the business object and can queue message box answers. Dialog requests arrive
 * through OpenDialogUserInterface, which records the function id and passes it to an optional
 * hook. Because the shared state is static, the assembly attribute turns off parallel test runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CWBaseDefinitions;
using CWGenericBase;
using Frame;
using FSCanCommunication;
using Jigfdt.Fdt100;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.DataItems;
using SELBERO.DTM.General;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PFUCL2MDtm.Tests
{
    /// <summary>
    /// The DTM as the frame creates and initialises it, with a simulated sensor on the bus; the
    /// frame's container records the dialogs the DTM opens.
    /// </summary>
    internal sealed class TestFrame : IFdtContainer, IDisposable
    {
        /// <summary>
        /// Function ids of the dialogs the DTM asked to open, in order.
        /// </summary>
        public readonly List<int> OpenedFunctions = new List<int>();
        /// <summary>
        /// Set by a test to open and operate the requested dialog; while it is null, requests are
        /// only recorded.
        /// </summary>
        public Action<int> OnOpenDialog;

        public TestFrame(string project = null, byte sensornode = 16)
        {
            // Dialogs are made silent and their message and answer queues emptied, so assertions
            // on Messages see only this frame's messages.
            FdtDialog.Silent = true;
            FdtDialog.Messages.Clear();
            FdtDialog.PresetAnswers.Clear();
            FileDialogs.PresetFileName = null;
            CanBus.ClearTrace();
            // The sensor is attached to the bus before FrameHost builds the DTM, so it is there to
            // answer when the DTM connects.
            Sensor = new SimulatedSensor.SimulatedSensor(new SimulatedSensor.SensorSettings { NodeId = sensornode });
            Sensor.Attach();
            Host = new FrameHost(this, project);
        }

        public FrameHost Host { get; private set; }

        public CWBaseDTM Dtm
        {
            get { return Host.Dtm; }
        }

        public BaseBo Bo
        {
            get { return Host.Dtm.BOModule; }
        }

        public SimulatedSensor.SimulatedSensor Sensor { get; private set; }

        public DataItem Item(string name)
        {
            DataItem item = Bo.GetDataItem(name);
            // A missing item fails here with its name as the message, instead of with a null
            // reference later.
            Assert.True(item != null, name);
            return item;
        }

        public object Value(string name)
        {
            return Item(name).ValueObject;
        }

        public object OnlineValue(string name)
        {
            return Item(name).ValueOnlineObject;
        }

        public bool Visible(string name)
        {
            return Item(name).IsVisible;
        }

        /// <summary>
        /// A write from the GUI (a click for buttons).
        /// </summary>
        public bool Write(string name, object value)
        {
            return Bo.WriteFromUI(Item(name), value, true);
        }

        public void Answer(params MSGBOXBTN[] answers)
        {
            foreach (MSGBOXBTN answer in answers)
            {
                // Answers are queued and used in order by the following message boxes.
                FdtDialog.PresetAnswers.Enqueue(answer);
            }
        }

        /// <summary>
        /// Answers the next file dialog with the file, as a user types its name and clicks the
        /// accept button.
        /// </summary>
        public void AnswerFileDialog(string file)
        {
            // The timer polls every 200 ms on the UI thread until a visible file dialog with an
            // editable name list and a Save or Open button is found. It disposes itself before
            // filling in the name and clicking, so it answers one dialog only.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.OfType<Form>().Where(f => f.GetType().Name == "DialogForm" && f.Visible).ToList())
                {
                    ComboBox name = form.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    Button accept = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open");
                    if (name != null && accept != null)
                    {
                        timer.Dispose();
                        name.Text = file;
                        accept.PerformClick();
                    }
                }
            };
            timer.Start();
        }

        public bool OpenDialogUserInterface(string systemTag, int functionId)
        {
            OpenedFunctions.Add(functionId);
            if (OnOpenDialog != null)
            {
                OnOpenDialog(functionId);
            }
            // The dialog is always reported as opened, whether or not a hook ran.
            return true;
        }

        public void Dispose()
        {
            // Disconnecting comes before the sensor is detached, and the presets are cleared so
            // they cannot answer another test's dialogs.
            Dtm.Disconnect();
            Sensor.Detach();
            FileDialogs.PresetFileName = null;
            FdtDialog.PresetAnswers.Clear();
        }
    }
}
