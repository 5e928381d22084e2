/*
 * Maps declared content-type names to message body classes and builds an instance for a given name
 * by reflection. The shared list pairs the "application/sdp" name with SdpMessage, and both
 * lookups compare names with case-sensitive string equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriTor.Sdp;

namespace GarriTor.Rtsp
{
    public static class StaticConfiguration
    {
        /// <summary>
        /// The list itself is mutable, so entries added at runtime become visible to both lookups;
        /// with duplicate names the first entry wins.
        /// </summary>
        public static readonly List<ContentTypeDeclaration> ContentTypeDeclarations =
             new List<ContentTypeDeclaration>
                 {
                     new ContentTypeDeclaration("application/sdp", typeof(SdpMessage)),
                 };

        /// <summary>
        /// Определение принадлежности класса по имени
        /// </summary>
        public static bool ContentTypeExists(string declaredName)
        {
            return ContentTypeDeclarations.Any(ct => ct.DeclaredName == declaredName);
        }

        /// <summary>
        /// Создание класса по имени
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public static IMessageAppendix CreateContentTypeInstance(string declaredName)
        {
            // The lazy query calls Activator.CreateInstance only for the first matching entry,
            // which needs a public parameterless constructor; the result is null when no name
            // matches or the created object is not an IMessageAppendix.
            return (from ct in ContentTypeDeclarations where ct.DeclaredName == declaredName select Activator.CreateInstance(ct.ClassType) as IMessageAppendix).FirstOrDefault();
        }
    }

    /// <summary>
    /// Связывает полиморфизм и содержимое контента
    /// </summary>
    public class ContentTypeDeclaration
    {
        public readonly Type ClassType;

        public readonly string DeclaredName;

        public ContentTypeDeclaration(string declaredName, Type classType)
        {
            DeclaredName = declaredName;
            ClassType = classType;
        }
    }
}
