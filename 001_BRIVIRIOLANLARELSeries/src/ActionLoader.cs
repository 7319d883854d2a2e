/*
 * Runs an action for each registered control whose path check accepts a given path, and hides each
 * control whose check rejects it. Payloads are kept in the order they were added, and Load walks
 * them in that order. SetForeColor recolors every registered control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class ActionLoader
    {
        public List<ActionLoaderPayLoad> PayLoadList { get; private set; } = new List<ActionLoaderPayLoad>();

        public void Add(ActionLoaderPayLoad payLoad)
        {
            PayLoadList.Add(payLoad);
        }

        public void Load(string path)
        {
            foreach(var payLoad in PayLoadList)
            {
                var action = payLoad.Action;

                // Load only ever hides controls, so a control hidden for an earlier path stays
                // hidden when a later path passes its check.
                if (payLoad.PathValidater(path))
                {
                    action(path);
                }
                else
                {
                    payLoad.Control.Visible = false;
                }
            }
        }

        public void SetForeColor(System.Drawing.Color color)
        {
            foreach(var payLoad in PayLoadList)
            {
                payLoad.Control.ForeColor = color;
            }
        }
    }

    /// <summary>
    /// Bundles one control with its path check and the action that Load runs on the path.
    /// </summary>
    public class ActionLoaderPayLoad
    {
        public Control Control { get; private set; }
        public Predicate<string> PathValidater { get; private set; }
        public Action<string> Action { get; private set; }

        public ActionLoaderPayLoad(Control control, Predicate<string> pathValidater, Action<string> action)
        {
            Control = control;
            PathValidater = pathValidater;
            Action = action;
        }
    }
}
