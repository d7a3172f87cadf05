/*
 * Returns an enum value's Description attribute text, or its plain name when it has no such
 * attribute.
 */
using System;
using System.ComponentModel;

namespace UV_TransmittanceMeter.Domain
{
    public class UserCaseEnumGetDescription
    {
        public static string Invko(Enum value)
        {
            // Looks up the field named by the value, so the value must be a single named member of
            // its enum.
            DescriptionAttribute[] descriptionAttributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (descriptionAttributes.Length > 0)
            {
                return descriptionAttributes[0].Description;
            }
            else
            {
                // Without the attribute, the member name itself is used as the label.
                return value.ToString();
            }
        }
    }
}
