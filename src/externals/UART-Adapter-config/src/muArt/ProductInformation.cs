/*
 * Defines a port added/removed enum and a product record whose four string fields serialize as XML
 * attributes under the root element PI.
 */
using System;
using System.Xml.Serialization;

namespace muArt
{
    internal enum PortChangeEnum { PORT_ADDED = 0, PORT_REMOVED = 1 }

    [Serializable]
    [XmlRootAttribute("PI")]
    public struct ProductInformation
    {
        /// <summary>
        /// Changing an AttributeName stops XML written with the old name from filling this field.
        /// </summary>
        [XmlAttributeAttribute(AttributeName = "P")]
        public string Product;

        [XmlAttributeAttribute(AttributeName = "R")]
        public string Revision;

        [XmlAttributeAttribute(AttributeName = "D")]
        public string DateCode;

        [XmlAttributeAttribute(AttributeName = "S")]
        public string Serial;
    };
}
