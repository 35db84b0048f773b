/*
 * Resolves an element name to a CSTALib type by reflection.
 */
using System;

namespace CSTALib
{
    public class CSTACommand
    {
        public static Type GetObjectiveTypeByElementName(string elementName)
        {
            // Type.GetType returns null when no matching type is found.
            return Type.GetType("CSTALib." + elementName);
        }
    }
}
