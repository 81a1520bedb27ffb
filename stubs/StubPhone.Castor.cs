// Typed members of the stand-in phone that the connectivity engine's stand-ins use
// (part 002: Fuse, the connectivities, the product adaptations and the device readers).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Stubs
{
    public partial class StubPhone
    {
        /// <summary>True while this description is the attached phone (no Reload or Unplug since).</summary>
        public bool IsAttached
        {
            get { return ReferenceEquals(Current, this); }
        }

        public bool IsFamily(string family)
        {
            return string.Equals(Family, family, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>A value the phone must report; a phone whose description lacks it cannot answer.</summary>
        public string Required(string name)
        {
            string value = this[name];
            if (value == null)
            {
                throw new InvalidOperationException("The phone does not report '" + name + "'.");
            }

            return value;
        }

        /// <summary>The Murzim boot mode: "ncsd" (normal), "uefi" or "label"; a phone that names none runs normally, a dead one runs UEFI.</summary>
        public string MurzimMode
        {
            get { return Dead ? "uefi" : (this["murzimMode"] ?? "ncsd").Trim().ToLowerInvariant(); }
        }

        /// <summary>The child elements of an element of the description; null when the element is not there.</summary>
        public List<XElement> ChildElements(string name)
        {
            lock (Sync)
            {
                XElement element = root.Element(name);
                return element == null ? null : element.Elements().Select(e => new XElement(e)).ToList();
            }
        }
    }
}
