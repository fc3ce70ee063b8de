using System;
using System.Xml.Serialization;

namespace QuadeVex
{
    /// <summary>
    /// Whether one kind of element (PT, meters, relays, grounding, ground switch) is drawn in
    /// the background colour; stored as ShowBGColor items of the theme.
    /// </summary>
    public class ShowAsBGColorItem
    {
        [XmlAttribute("Element")]
        public ShowAsBGColorElements Element { get; set; }
        [XmlAttribute("ShowBG")]
        public bool ShowBG { get; set; }

        public ShowAsBGColorItem()
        {
        }

        public ShowAsBGColorItem(ShowAsBGColorElements element, bool showBG)
        {
            Element = element;
            ShowBG = showBG;
        }

        public ShowAsBGColorItem(ShowAsBGColorItem other)
        {
            Element = other.Element;
            ShowBG = other.ShowBG;
        }
    }
}
