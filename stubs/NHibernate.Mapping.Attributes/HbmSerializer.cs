// Stand-in for NHibernate.Mapping.Attributes (not served): HbmSerializer writes one hbm.xml document
// (urn:nhibernate-mapping-2.2) from the mapping attributes of an assembly. Each type marked [Class] becomes a
// <class>; its mapped members are searched through the class and its base classes (so a generic base such as
// DomainObject<T> gives every entity its <id>), the <id> first, the others in declaration order, base first.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;

namespace NHibernate.Mapping.Attributes
{
    public class HbmSerializer
    {
        private const string MappingNamespace = "urn:nhibernate-mapping-2.2";
        private const BindingFlags DeclaredMembers =
            BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private static readonly HbmSerializer _default = new HbmSerializer();

        public static HbmSerializer Default
        {
            get { return _default; }
        }

        /// <summary>Writes the mapping of every [Class] type of the assembly to the stream (left open).</summary>
        public void Serialize(Stream stream, Assembly assembly)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new UTF8Encoding(false);
            settings.CloseOutput = false;
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("hibernate-mapping", MappingNamespace);
                foreach (Type type in LoadableTypes(assembly).Where(IsMappedClass).OrderBy(t => t.FullName, StringComparer.Ordinal))
                {
                    WriteClass(writer, type);
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        private static bool IsMappedClass(Type type)
        {
            return type.IsDefined(typeof(ClassAttribute), false);
        }

        private static void WriteClass(XmlWriter writer, Type type)
        {
            ClassAttribute mapping = (ClassAttribute)type.GetCustomAttributes(typeof(ClassAttribute), false)[0];
            writer.WriteStartElement("class", MappingNamespace);
            writer.WriteAttributeString("name", TypeName(type));
            WriteOptional(writer, "table", mapping.Table);

            List<KeyValuePair<MemberInfo, BaseAttribute[]>> members = MappedMembers(type);
            foreach (KeyValuePair<MemberInfo, BaseAttribute[]> member in members.Where(m => m.Value.OfType<IdAttribute>().Any()))
            {
                WriteId(writer, member.Key, member.Value);
            }
            foreach (KeyValuePair<MemberInfo, BaseAttribute[]> member in members.Where(m => !m.Value.OfType<IdAttribute>().Any()))
            {
                WriteMember(writer, member.Key, member.Value);
            }
            writer.WriteEndElement();
        }

        /// <summary>Members carrying mapping attributes, base classes first, each with its attributes by position.</summary>
        private static List<KeyValuePair<MemberInfo, BaseAttribute[]>> MappedMembers(Type type)
        {
            List<Type> hierarchy = new List<Type>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                hierarchy.Insert(0, t);
            }
            List<KeyValuePair<MemberInfo, BaseAttribute[]>> members = new List<KeyValuePair<MemberInfo, BaseAttribute[]>>();
            HashSet<string> seen = new HashSet<string>();
            foreach (Type level in hierarchy)
            {
                IEnumerable<MemberInfo> declared = level.GetProperties(DeclaredMembers).Cast<MemberInfo>()
                    .Concat(level.GetFields(DeclaredMembers).Cast<MemberInfo>())
                    .OrderBy(m => m.MetadataToken);
                foreach (MemberInfo member in declared)
                {
                    BaseAttribute[] attributes = member.GetCustomAttributes(typeof(BaseAttribute), false)
                        .Cast<BaseAttribute>().OrderBy(a => a.Position).ToArray();
                    if (attributes.Length > 0 && seen.Add(member.Name))
                    {
                        members.Add(new KeyValuePair<MemberInfo, BaseAttribute[]>(member, attributes));
                    }
                }
            }
            return members;
        }

        private static void WriteId(XmlWriter writer, MemberInfo member, BaseAttribute[] attributes)
        {
            IdAttribute id = attributes.OfType<IdAttribute>().First();
            writer.WriteStartElement("id", MappingNamespace);
            writer.WriteAttributeString("name", id.Name ?? member.Name);
            WriteOptional(writer, "access", id.Access);
            WriteOptional(writer, "type", id.Type);
            WriteOptional(writer, "column", id.Column);
            foreach (GeneratorAttribute generator in attributes.OfType<GeneratorAttribute>())
            {
                writer.WriteStartElement("generator", MappingNamespace);
                writer.WriteAttributeString("class", generator.Class);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        private static void WriteMember(XmlWriter writer, MemberInfo member, BaseAttribute[] attributes)
        {
            bool open = false;
            foreach (BaseAttribute attribute in attributes)
            {
                if (attribute is PropertyAttribute)
                {
                    PropertyAttribute property = (PropertyAttribute)attribute;
                    writer.WriteStartElement("property", MappingNamespace);
                    writer.WriteAttributeString("name", property.Name ?? member.Name);
                    WriteOptional(writer, "access", property.Access);
                    WriteOptional(writer, "column", property.Column);
                    WriteOptional(writer, "type", property.Type);
                    WriteOptional(writer, "length", property.Length > 0 ? property.Length.ToString() : null);
                    WriteOptional(writer, "not-null", Text(property.NotNullValue));
                    WriteOptional(writer, "unique", Text(property.UniqueValue));
                    WriteOptional(writer, "index", property.Index);
                    writer.WriteEndElement();
                }
                else if (attribute is ManyToOneAttribute)
                {
                    ManyToOneAttribute reference = (ManyToOneAttribute)attribute;
                    writer.WriteStartElement("many-to-one", MappingNamespace);
                    writer.WriteAttributeString("name", member.Name);
                    WriteOptional(writer, "access", reference.Access);
                    WriteOptional(writer, "class", reference.ClassType == null ? null : TypeName(reference.ClassType));
                    WriteOptional(writer, "column", reference.Column);
                    WriteOptional(writer, "not-null", Text(reference.NotNullValue));
                    WriteOptional(writer, "cascade", Text(reference.CascadeValue));
                    WriteOptional(writer, "fetch", Text(reference.FetchValue));
                    WriteOptional(writer, "lazy", Text(reference.LazyValue));
                    WriteOptional(writer, "index", reference.Index);
                    writer.WriteEndElement();
                }
                else if (attribute is BagAttribute)
                {
                    BagAttribute bag = (BagAttribute)attribute;
                    writer.WriteStartElement("bag", MappingNamespace);
                    open = true;
                    writer.WriteAttributeString("name", member.Name);
                    WriteOptional(writer, "access", bag.Access);
                    WriteOptional(writer, "lazy", Text(bag.LazyValue));
                    WriteOptional(writer, "inverse", Text(bag.InverseValue));
                    WriteOptional(writer, "cascade", Text(bag.CascadeValue));
                }
                else if (attribute is KeyAttribute)
                {
                    writer.WriteStartElement("key", MappingNamespace);
                    WriteOptional(writer, "column", ((KeyAttribute)attribute).Column);
                    writer.WriteEndElement();
                }
                else if (attribute is OneToManyAttribute)
                {
                    writer.WriteStartElement("one-to-many", MappingNamespace);
                    writer.WriteAttributeString("class", TypeName(((OneToManyAttribute)attribute).ClassType));
                    writer.WriteEndElement();
                }
            }
            if (open)
            {
                writer.WriteEndElement();
            }
        }

        private static void WriteOptional(XmlWriter writer, string name, string value)
        {
            if (value != null)
            {
                writer.WriteAttributeString(name, value);
            }
        }

        private static string TypeName(Type type)
        {
            return type.FullName + ", " + type.Assembly.GetName().Name;
        }

        private static string Text(bool? value)
        {
            return value.HasValue ? (value.Value ? "true" : "false") : null;
        }

        private static string Text(Laziness? value)
        {
            return value.HasValue ? (value.Value == Laziness.False ? "false" : "proxy") : null;
        }

        private static string Text(FetchMode? value)
        {
            return value.HasValue ? (value.Value == FetchMode.Join ? "join" : "select") : null;
        }

        private static string Text(CascadeStyle? value)
        {
            if (!value.HasValue)
            {
                return null;
            }
            switch (value.Value)
            {
                case CascadeStyle.All:
                    return "all";
                case CascadeStyle.AllDeleteOrphan:
                    return "all-delete-orphan";
                default:
                    return "none";
            }
        }
    }
}
