/*
 * Turns one Type into lines of text for its custom attributes, fields, properties, methods and
 * events. The constructor does all the work through ReflectAll, so each array is filled once. The
 * getters return those same arrays, and callers can change their contents. Each category covers
 * only the members the type declares itself, both static and instance, public and non-public.
 */
using System;
using System.Reflection;

namespace ReflectionSample
{
    /// <summary>
    /// Liefert die Deklarationen (Attribute, Felder, Properties, Methoden, Events) eines Typs als Text.
    /// </summary>
    public class TypeReflector
    {
        private Type typeToReflect;
        private string[] attributeDeclarations;
        private string[] fieldDeclarations;
        private string[] propertyDeclarations;
        private string[] methodDeclarations;
        private string[] eventDeclarations;

        /// <summary>
        /// DeclaredOnly excludes inherited members. Because GetMethods also returns accessor
        /// methods such as get_Name and add_Changed, these appear in MethodDeclarations as well.
        /// </summary>
        private BindingFlags reflectionFlags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public TypeReflector(Type typeToReflect)
        {
            this.typeToReflect = typeToReflect;
            ReflectAll();
        }

        public string[] AttributeDeclarations
        {
            get
            {
                return attributeDeclarations;
            }
        }

        public string[] FieldDeclarations
        {
            get
            {
                return fieldDeclarations;
            }
        }

        public string[] PropertyDeclarations
        {
            get
            {
                return propertyDeclarations;
            }
        }

        public string[] MethodDeclarations
        {
            get
            {
                return methodDeclarations;
            }
        }

        public string[] EventDeclarations
        {
            get
            {
                return eventDeclarations;
            }
        }

        private void ReflectAttributes()
        {
            // The false argument skips inherited attributes; each line is the attribute's
            // ToString, which by default is its full type name.
            object[] attributes = typeToReflect.GetCustomAttributes(false);
            attributeDeclarations = new string[attributes.Length];
            for (int i = 0; i < attributes.Length; i++)
                attributeDeclarations[i] = attributes[i].ToString();
        }

        private void ReflectFields()
        {
            FieldInfo[] fields = typeToReflect.GetFields(reflectionFlags);
            fieldDeclarations = new string[fields.Length];
            for (int i = 0; i < fields.Length; i++)
            {
                // Uses the short type name, for example "Int32 count"; generic types appear as
                // names such as "List`1".
                fieldDeclarations[i] = fields[i].FieldType.Name + " " + fields[i].Name;
            }
        }

        private void ReflectProperties()
        {
            PropertyInfo[] properties = typeToReflect.GetProperties(reflectionFlags);
            propertyDeclarations = new string[properties.Length];
            for (int i = 0; i < properties.Length; i++)
            {
                // Uses the type's ToString rather than its Name, so the type name is full, and no
                // space comes before the brace: "System.Int32 Count{ get; set; }".
                propertyDeclarations[i] = properties[i].PropertyType + " " + properties[i].Name;
                propertyDeclarations[i] += "{ ";
                // CanRead and CanWrite report whether an accessor exists at all, whatever its
                // visibility.
                if (properties[i].CanRead)
                    propertyDeclarations[i] += "get; ";
                if (properties[i].CanWrite)
                    propertyDeclarations[i] += "set; ";
                propertyDeclarations[i] += "}";
            }
        }

        private void ReflectMethods()
        {
            MethodInfo[] methods = typeToReflect.GetMethods(reflectionFlags);
            methodDeclarations = new string[methods.Length];
            for (int i = 0; i < methods.Length; i++)
            {
                // Example: int Add(int a, int b) gives "Int32 Add( Int32 a, Int32 b )". At p=0 the
                // loop appends " Int32 a", at p=1 it appends ", Int32 b" plus the trailing space,
                // and then the closing parenthesis is added. A method with no parameters gives
                // "Int32 Add()".
                methodDeclarations[i] = methods[i].ReturnType.Name + " " + methods[i].Name;
                methodDeclarations[i] += "(";
                ParameterInfo[] parameters = methods[i].GetParameters();
                for (int p = 0; p < parameters.Length; p++)
                {
                    if (p > 0)
                        methodDeclarations[i] += ",";
                    methodDeclarations[i] += " ";
                    methodDeclarations[i] += parameters[p].ParameterType.Name;
                    methodDeclarations[i] += " ";
                    methodDeclarations[i] += parameters[p].Name;
                    if (p == parameters.Length - 1)
                        methodDeclarations[i] += " ";
                }
                methodDeclarations[i] += ")";
            }
        }

        private void ReflectEvents()
        {
            EventInfo[] events = typeToReflect.GetEvents(reflectionFlags);
            eventDeclarations = new string[events.Length];
            for (int i = 0; i < events.Length; i++)
            {
                // Only the name is shown, with no event handler type, for example "event Changed".
                eventDeclarations[i] = "event " + events[i].Name;
            }
        }

        private void ReflectAll()
        {
            // Each step fills its own array independently, so the order of these calls does not
            // change the results.
            ReflectFields();
            ReflectAttributes();
            ReflectEvents();
            ReflectMethods();
            ReflectProperties();
        }
    }
}
