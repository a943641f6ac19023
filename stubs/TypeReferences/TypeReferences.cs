// Stand-in for the TypeReferences package (ClassTypeReference: an inspector field that names a class,
// restricted by ClassExtendsAttribute). The type is given by its assembly-qualified name, as the
// package serializes it.
using System;

namespace TypeReferences
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
	public class ClassExtendsAttribute : Attribute
	{
		public ClassExtendsAttribute(Type baseType)
		{
			BaseType = baseType;
		}

		public Type BaseType { get; private set; }
	}

	[Serializable]
	public class ClassTypeReference
	{
		[UnityEngine.SerializeField] string _classRef;

		public ClassTypeReference()
		{
		}

		public ClassTypeReference(Type type)
		{
			Type = type;
		}

		public Type Type
		{
			get { return string.IsNullOrEmpty(_classRef) ? null : Type.GetType(_classRef); }
			set { _classRef = value != null ? value.AssemblyQualifiedName : null; }
		}
	}
}
