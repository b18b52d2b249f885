// Stand-in for the Rhino host's panel registry (Rhino.UI.Panels): records each registration and
// each opening; no panel is created.
using System;
using System.Collections.Generic;
using System.Drawing;
using Rhino.PlugIns;

namespace Rhino.UI
{
    public static class Panels
    {
        private static readonly Dictionary<Guid, Type> registered = new Dictionary<Guid, Type>();

        /// <summary>What the registry did, one line a call.</summary>
        public static List<string> Recorded { get; } = new List<string>();

        public static void RegisterPanel(PlugIn plugIn, Type panelType, string caption, Icon icon)
        {
            registered[panelType.GUID] = panelType;
            Recorded.Add(string.Format("RegisterPanel {0} \"{1}\" of {2}", panelType.FullName, caption, plugIn.GetType().FullName));
        }

        public static void OpenPanel(Guid panelId)
        {
            if (registered.TryGetValue(panelId, out Type panelType))
            {
                Recorded.Add("OpenPanel " + panelType.FullName);
            }
        }
    }
}
