// Stand-in for SQLiteNetExtensions (no registry serves it): loads, saves and deletes the
// one-to-many and one-to-one relationships of the domain classes on sqlite-net, with cascades.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace SQLiteNetExtensions.Extensions
{
    public static class ReadOperations
    {
        public static List<T> GetAllWithChildren<T>(this SQLiteConnection conn, Expression<Func<T, bool>> filter = null, bool recursive = false) where T : new()
        {
            var query = conn.Table<T>();
            var elements = (filter == null ? query : query.Where(filter)).ToList();
            foreach (var element in elements)
            {
                conn.GetChildren(element, recursive, false);
            }
            return elements;
        }

        /// <summary>Throws when no row has that key.</summary>
        public static T GetWithChildren<T>(this SQLiteConnection conn, object pk, bool recursive = false) where T : new()
        {
            var element = conn.Get<T>(pk);
            conn.GetChildren(element, recursive, false);
            return element;
        }

        /// <summary>
        /// The root gets every relationship; with recursive, each loaded child gets its CascadeRead
        /// ones, and so on.
        /// </summary>
        private static void GetChildren(this SQLiteConnection conn, object element, bool recursive, bool cascadeOnly)
        {
            foreach (var relation in Relation.Of(element.GetType()))
            {
                if (!relation.Property.CanWrite || (cascadeOnly && !relation.Has(CascadeOperation.CascadeRead)))
                {
                    continue;
                }

                IEnumerable<object> children;
                if (relation.IsOneToMany)
                {
                    var list = (IList)Activator.CreateInstance(relation.Property.PropertyType);
                    children = conn.Query(conn.GetMapping(relation.ChildType), relation.SelectByForeignKey(conn), Relation.PrimaryKey(conn, element));
                    foreach (var child in children)
                    {
                        list.Add(child);
                    }
                    relation.Property.SetValue(element, list);
                }
                else
                {
                    var key = relation.OwnForeignKey.GetValue(element);
                    var child = conn.Find(key, conn.GetMapping(relation.ChildType));
                    relation.Property.SetValue(element, child);
                    children = child == null ? Enumerable.Empty<object>() : new[] { child };
                }

                if (recursive)
                {
                    foreach (var child in children)
                    {
                        conn.GetChildren(child, true, true);
                    }
                }
            }
        }
    }

    public static class WriteOperations
    {
        public static void InsertWithChildren(this SQLiteConnection conn, object element, bool recursive = false)
        {
            conn.Write(element, false, recursive);
        }

        public static void InsertOrReplaceWithChildren(this SQLiteConnection conn, object element, bool recursive = false)
        {
            conn.Write(element, true, recursive);
        }

        /// <summary>
        /// Deletes the element and, with recursive, its CascadeDelete children as held in memory.
        /// </summary>
        public static void Delete(this SQLiteConnection conn, object element, bool recursive = false)
        {
            if (recursive)
            {
                foreach (var relation in Relation.Of(element.GetType()).Where(r => r.Has(CascadeOperation.CascadeDelete)))
                {
                    foreach (var child in relation.Children(element))
                    {
                        conn.Delete(child, true);
                    }
                }
            }
            conn.Delete(element);
        }

        private static bool HasKey(TableMapping mapping, object element) =>
            !Equals(mapping.PK.GetValue(element), Activator.CreateInstance(mapping.PK.ColumnType));

        /// <summary>
        /// A row whose auto-increment key is not set yet is inserted; others are replaced when asked to. The
        /// children of a one-to-many list get the parent's key, and those that left the list a NULL
        /// foreign key.
        /// </summary>
        private static void Write(this SQLiteConnection conn, object element, bool replace, bool recursive)
        {
            var mapping = conn.GetMapping(element.GetType());
            if (replace && (!mapping.PK.IsAutoInc || HasKey(mapping, element)))
            {
                conn.InsertOrReplace(element);
            }
            else
            {
                conn.Insert(element);
            }
            var key = mapping.PK.GetValue(element);

            // Only one-to-many relations are written here: a one-to-one property neither gets its
            // foreign key set on the owner nor, with recursive and CascadeInsert, has its child
            // inserted, while the library's write operations do both.
            foreach (var relation in Relation.Of(element.GetType()).Where(r => r.IsOneToMany && r.Property.CanWrite && r.Property.GetValue(element) != null))
            {
                var childMapping = conn.GetMapping(relation.ChildType);
                var foreignKey = childMapping.FindColumnWithPropertyName(relation.ChildForeignKey.Name);
                var kept = new List<object>();
                foreach (var child in relation.Children(element))
                {
                    relation.ChildForeignKey.SetValue(child, Convert.ChangeType(key, relation.ChildForeignKey.PropertyType));
                    if (recursive && relation.Has(CascadeOperation.CascadeInsert))
                    {
                        conn.Write(child, replace, true);
                    }
                    else if (HasKey(childMapping, child))
                    {
                        conn.Execute($"update \"{childMapping.TableName}\" set \"{foreignKey.Name}\" = ? where \"{childMapping.PK.Name}\" = ?", key, childMapping.PK.GetValue(child));
                    }
                    kept.Add(childMapping.PK.GetValue(child));
                }

                var parameters = new List<object> { key };
                parameters.AddRange(kept);
                var notKept = kept.Count == 0 ? "" : $" and \"{childMapping.PK.Name}\" not in ({string.Join(",", kept.Select(_ => "?"))})";
                conn.Execute($"update \"{childMapping.TableName}\" set \"{foreignKey.Name}\" = null where \"{foreignKey.Name}\" = ?{notKept}", parameters.ToArray());
            }
        }
    }

    /// <summary>One relationship property of a domain class, read from its attributes.</summary>
    internal sealed class Relation
    {
        private readonly RelationshipAttribute _attribute;

        private Relation(Type owner, PropertyInfo property, RelationshipAttribute attribute)
        {
            Property = property;
            _attribute = attribute;
            IsOneToMany = attribute is OneToManyAttribute;
            // The child type is taken as the first type argument of the property type, and the
            // list is later made through its parameterless constructor, so a one-to-many array
            // property fails here, while the library also takes arrays.
            ChildType = IsOneToMany ? property.PropertyType.GetGenericArguments()[0] : property.PropertyType;
            if (IsOneToMany)
            {
                ChildForeignKey = ForeignKeyTo(ChildType, owner);
            }
            else
            {
                OwnForeignKey = ForeignKeyTo(owner, ChildType);
            }
        }

        public PropertyInfo Property { get; }
        public bool IsOneToMany { get; }
        public Type ChildType { get; }
        public PropertyInfo ChildForeignKey { get; }
        public PropertyInfo OwnForeignKey { get; }

        public bool Has(CascadeOperation operation) => (_attribute.CascadeOperations & operation) == operation;

        public IEnumerable<object> Children(object element)
        {
            var value = Property.GetValue(element);
            if (value == null)
            {
                return Enumerable.Empty<object>();
            }
            return IsOneToMany ? ((IEnumerable)value).Cast<object>().ToList() : new[] { value };
        }

        public string SelectByForeignKey(SQLiteConnection conn)
        {
            var mapping = conn.GetMapping(ChildType);
            return $"select * from \"{mapping.TableName}\" where \"{mapping.FindColumnWithPropertyName(ChildForeignKey.Name).Name}\" = ?";
        }

        public static object PrimaryKey(SQLiteConnection conn, object element) => conn.GetMapping(element.GetType()).PK.GetValue(element);

        public static IEnumerable<Relation> Of(Type type) =>
            type.GetRuntimeProperties()
                .Select(p => new { Property = p, Attribute = p.GetCustomAttribute<RelationshipAttribute>(true) })
                .Where(p => p.Attribute != null)
                .Select(p => new Relation(type, p.Property, p.Attribute));

        private static PropertyInfo ForeignKeyTo(Type holder, Type target) =>
            holder.GetRuntimeProperties().FirstOrDefault(p => p.GetCustomAttribute<ForeignKeyAttribute>(true)?.ForeignType == target)
            ?? throw new InvalidOperationException($"{holder.Name} has no foreign key to {target.Name}");
    }
}
