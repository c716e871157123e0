/*
 * Creates each editor control as a new instance with the same placement: Location (10, 4), Dock
 * set to Fill and a fixed Name. Because Dock is Fill, the control stretches over whatever
 * container the caller adds it to, so the Location has no visible effect once it is docked. Each
 * factory takes no state and returns a separate object, so calling a factory twice gives two
 * independent controls. Only CreateButtonControl takes input: it passes the button label list to
 * the ButtonControl constructor.
 */
using System.Windows.Forms;
using PD2015.Controls;

namespace PD2015.Helpers
{
    internal static class ControlFactory
    {
        internal static TrackingControl CreateTrackingControl()
        {
            return new TrackingControl
            {
                Location = new System.Drawing.Point(10, 4),
                Name = "trackingControl",
                Dock = DockStyle.Fill
            };
        }

        internal static TriggerControl CreateTriggerControl()
        {
            return new TriggerControl
            {
                Location = new System.Drawing.Point(10, 4),
                Name = "trackingControl",
                Dock = DockStyle.Fill
            };
        }

        internal static QueueControl CreateQueueControl()
        {
            return new QueueControl
            {
                Location = new System.Drawing.Point(10, 4),
                Name = "queueControl",
                Dock = DockStyle.Fill
            };
        }

        internal static InboxControl CreateInboxControl()
        {
            return new InboxControl
            {
                Location = new System.Drawing.Point(10, 4),
                Name = "queueControl",
                Dock = DockStyle.Fill
            };
        }

        /// <summary>
        /// The button list goes straight into the control's constructor. The object initializer
        /// sets placement after construction.
        /// </summary>
        internal static ButtonControl CreateButtonControl(System.Collections.Generic.List<string> buttons)
        {
            return new ButtonControl(buttons)
            {
                Location = new System.Drawing.Point(10, 4),
                Name = "buttonControl",
                Dock = DockStyle.Fill
            };
        }

        internal static MailControl CreateMailControl()
        {
            return new MailControl()
            {
                Location = new System.Drawing.Point(10, 4),
                Name = "mailControl",
                Dock = DockStyle.Fill
            };
        }

        internal static CodeControl CreateCodeControl()
        {
            return new CodeControl()
            {
                Location = new System.Drawing.Point(10, 4),
                Name = "codeControl",
                Dock = DockStyle.Fill
            };
        }

        internal static SetDataControl CreateSetDataControl()
        {
            return new SetDataControl()
            {
                Location = new System.Drawing.Point(10, 4),
                Name = "setDataControl",
                Dock = DockStyle.Fill
            };
        }

        internal static RuleControl CreateRuleControl()
        {
            return new RuleControl()
            {
                Location = new System.Drawing.Point(10, 4),
                Name = "ruleControl",
                Dock = DockStyle.Fill
            };
        }


        internal static TimerControl CreateTimerControl()
        {
            return new TimerControl()
            {
                Location = new System.Drawing.Point(10, 4),
                Name = "timerControl",
                Dock = DockStyle.Fill
            };
        }


        internal static DbControl CreateDbControl()
        {
            return new DbControl()
            {
                Location = new System.Drawing.Point(10, 4),
                Name = "dbControl",
                Dock = DockStyle.Fill
            };
        }

        internal static ExportControl CreateExportControl()
        {
            return new ExportControl()
            {
                Location = new System.Drawing.Point(10, 4),
                Name = "ExportControl",
                Dock = DockStyle.Fill
            };
        }


        internal static ConvertControl CreateConvertControl()
        {
            return new ConvertControl()
            {
                Location = new System.Drawing.Point(10, 4),
                Name = "ExportControl",
                Dock = DockStyle.Fill
            };
        }
    }
}
