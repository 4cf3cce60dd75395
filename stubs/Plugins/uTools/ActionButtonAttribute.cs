// Stand-in for the uTools tween library: uTools.ActionButtonAttribute, which in the Unity editor
// draws a button beside a field that calls the named method. It only keeps its label and method
// name here.
using System;

namespace uTools
{
	[AttributeUsage(AttributeTargets.Field)]
	public class ActionButtonAttribute : Attribute
	{
		public readonly string label;
		public readonly string method;

		public ActionButtonAttribute(string label, string method)
		{
			this.label = label;
			this.method = method;
		}
	}
}
