// Stand-in for Unity's script attributes: markers for the editor, only RequireComponent acts.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	public sealed class HideInInspector : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class ContextMenu : Attribute
	{
		public ContextMenu(string itemName)
		{
		}
	}

	// AddComponent adds the required components first.
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type m_Type0;

		public RequireComponent(Type requiredComponent)
		{
			m_Type0 = requiredComponent;
		}
	}

	public class PropertyAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class RangeAttribute : PropertyAttribute
	{
		/// <summary>
		/// Unity's RangeAttribute keeps min and max in public fields, but this stub drops both
		/// arguments.
		/// </summary>
		public RangeAttribute(float min, float max)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class SpaceAttribute : PropertyAttribute
	{
		public SpaceAttribute()
		{
		}

		public SpaceAttribute(float height)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : PropertyAttribute
	{
		public HeaderAttribute(string header)
		{
		}
	}
}
