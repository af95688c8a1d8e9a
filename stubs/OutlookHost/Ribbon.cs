// Stand-in for Office's ribbon (no Office here): reads an add-in's customUI XML and runs the callbacks it
// names (onLoad, and each button's getImage, getVisible and onAction) by reflection, as Office does.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace OutlookHost
{
    /// <summary>A button of the customUI XML, with its state as its callbacks last gave it; the IRibbonControl its callbacks get.</summary>
    public class RibbonButton : IRibbonControl
    {
        internal RibbonButton(XElement xml) { Xml = xml; }

        public string Id { get { return (string)Xml.Attribute("id"); } }

        public string Label { get { return (string)Xml.Attribute("label"); } }

        public Image Image { get; internal set; }

        public bool Visible { get; internal set; }

        internal XElement Xml { get; }
    }

    /// <summary>The ribbon of one add-in; it is the IRibbonUI its onLoad callback gets.</summary>
    public class Ribbon : IRibbonUI
    {
        private readonly IRibbonExtensibility addIn;

        /// <summary>Reads GetCustomUI(ribbonId), calls onLoad, then each button's getImage and getVisible.</summary>
        public Ribbon(IRibbonExtensibility addIn, string ribbonId = "Microsoft.Outlook.Explorer")
        {
            this.addIn = addIn;
            XElement root = XDocument.Parse(addIn.GetCustomUI(ribbonId)).Root;
            Buttons = root.Descendants().Where(e => e.Name.LocalName == "button").Select(e => new RibbonButton(e)).ToList();
            Call((string)root.Attribute("onLoad"), this);
            foreach (RibbonButton button in Buttons)
            {
                Refresh(button);
            }
        }

        /// <summary>Raised when the add-in invalidates a button, after its callbacks were read again.</summary>
        public event Action<RibbonButton> Invalidated;

        public IList<RibbonButton> Buttons { get; }

        public RibbonButton this[string id] { get { return Buttons.First(b => b.Id == id); } }

        /// <summary>Runs the button's onAction callback, as a click does.</summary>
        public void Click(string id)
        {
            RibbonButton button = this[id];
            Call((string)button.Xml.Attribute("onAction"), button);
        }

        public void InvalidateControl(string id)
        {
            RibbonButton button = Buttons.FirstOrDefault(b => b.Id == id);
            if (button != null)
            {
                Refresh(button);
                Invalidated?.Invoke(button);
            }
        }

        private void Refresh(RibbonButton button)
        {
            button.Image = (Image)Call((string)button.Xml.Attribute("getImage"), button);
            string getVisible = (string)button.Xml.Attribute("getVisible");
            button.Visible = getVisible != null ? (bool)Call(getVisible, button) : (string)button.Xml.Attribute("visible") != "false";
        }

        private object Call(string method, object argument)
        {
            if (method == null)
            {
                return null;
            }
            try
            {
                return addIn.GetType().GetMethod(method).Invoke(addIn, new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
