/*
 * Groups child graph elements under one abstract element and makes the group act as a single
 * element toward the graph. Most overrides walk the Children list in order and forward the call,
 * some only to children that pass PresentAndEnabled, AvailableAndEnabled or an Available check.
 * Values such as Manufacturer, Model, FaultType and Selected are pushed down to each child when
 * set. CopyFrom keeps the child list in step with another group. CalculateDataPoints and
 * OnLayoutChanged hand off to a Blocker instead of recomputing when one exists.
 */
using RenvaRex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using LorraTix;

namespace FenbeRex
{
	public abstract class GraphElementGroup2 : LorraTix.CGraphElement
	{
		/// <summary>
		/// Holds the child elements in order; most loops cast each entry to CGraphElement and use
		/// it without a null check, so only CGraphElement instances belong here. List order sets
		/// paint order and hit-test priority.
		/// </summary>
		protected ArrayList Children = new ArrayList();
		protected CoordinationFaultEnum CurrentFaultType = CoordinationFaultEnum.Undefined;
		public GraphElementGroup2(CGraphElementProperties Properties)
			: base(Properties)
		{
		}
		internal override object Clone()
		{
			return null;
		}

		/// <summary>
		/// Brings this group to match other: surplus children are dropped from the end, children of
		/// the same type are updated in place with Copy, and the rest are replaced or appended with
		/// a clone. For example, with 3 children here and 2 in other, index 2 is removed; if index
		/// 1 differs in type it is swapped for a clone of other's child 1.
		/// </summary>
		internal void CopyFrom(GraphElementGroup2 other)
		{
			base.Copy(other);
			CurrentFaultType = other.CurrentFaultType;
			if (other.Children.Count < Children.Count) {
				// Removes from the highest index down so the indices still to be removed stay
				// valid.
				for (int i = Children.Count - 1; i >= other.Children.Count; i--)
					Children.RemoveAt(i);
			}
			for (int i = 0; i < other.Children.Count; i++) {
				CGraphElement source = other.Children[i] as CGraphElement;
				if ((i < Children.Count) && (Children[i].GetType() == source.GetType())) {
					CGraphElement target = Children[i] as CGraphElement;
					target.Copy(source);
				}
				else
					SetChildAt(source.Clone() as CGraphElement, i);
			}
		}
		internal override void Copy(CGraphElement Other)
		{
			if (Other is GraphElementGroup2)
				CopyFrom((GraphElementGroup2)Other);
			else
				base.Copy(Other);
		}
		/// <summary>
		/// Replaces the child at index when it exists, otherwise appends; an index past the end
		/// still lands at the end, so index 5 on a 2-item list becomes index 2. A null element is
		/// ignored and the list is left unchanged.
		/// </summary>
		internal void SetChildAt(CGraphElement element, int index)
		{
			if (null != element) {
				if (index < Children.Count)
					Children[index] = element;
				else
					Children.Add(element);
				element.SetOwner(this);
			}
		}
		internal override void ApplyPropertyChanges()
		{
			base.ApplyPropertyChanges();
			for (int i = 0; i < Children.Count; i++) {
				CGraphElement child = Children[i] as CGraphElement;
				child.ApplyPropertyChanges();
			}
		}
		/// <summary>
		/// With no blocker each child computes its own points; with a blocker the work is skipped
		/// and the blocker is only marked as blocked.
		/// </summary>
		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			ElementBlocker blocker = Blocker;
			if (blocker == null) {
				for (int i = 0; i < Children.Count; i++) {
					CGraphElement child = Children[i] as CGraphElement;
					child.CalculateDataPoints(ptOffset, bUpdateChainLimits);
				}
			}
			else
				blocker.SetBlocked(true);
		}

		/// <summary>
		/// Clears the flag on the group itself through BaseClearDisabledBy, then on each non-null
		/// child; SetDisabledBy follows the same order.
		/// </summary>
		internal override void ClearDisabledBy(DisableFlag Flag)
		{
			BaseClearDisabledBy(Flag);
			for (int i = 0; i < Children.Count; i++) {
				LorraTix.CGraphElement child = Children[i] as LorraTix.CGraphElement;
				if (null != child)
					child.ClearDisabledBy(Flag);
			}
		}

		internal override string DeviceName()
		{
			return string.Empty;
		}

		public override bool Enabled {
			get {
				// The group counts as enabled only when its base state is enabled and at least one
				// child is both enabled and shown; an empty group is never enabled.
				bool bRet = false;
				for (int i = 0; i < Children.Count; i++) {
					LorraTix.CGraphElement child = Children[i] as LorraTix.CGraphElement;
					bRet |= ((child.m_Enabled) && child.Show());
				}
				return ((base.Enabled) ? bRet : false);
			}
			set {
				base.Enabled = value;
			}
		}

		internal override CoordinationFaultEnum FaultType {
			get {
				// Reads CurrentFaultType; the setter stores CurrentFaultType and pushes the value to
				// every child.
				return CurrentFaultType;
			}
			set {
				CurrentFaultType = value;
				for (int i = 0; i < Children.Count; i++) {
					CGraphElement child = Children[i] as CGraphElement;
					child.FaultType = value;
				}
			}
		}

		/// <summary>
		/// Both overloads collect from every child, with no enabled or available filter.
		/// </summary>
		internal override void GetAutoStarTripElements(List<IAutoStarPdCurve> List)
		{
			foreach (CGraphElement child in Children)
				child.GetAutoStarTripElements(List);
		}
		internal override void GetAutoStarTripElements(ArrayList List)
		{
			foreach (CGraphElement child in Children)
				child.GetAutoStarTripElements(List);
		}
		/// <summary>
		/// Finds an element by index string: a child whose index equals Index is returned, a child
		/// whose index is a prefix of Index is searched recursively, and an empty Index or no match
		/// returns the group itself. For Index "12", a child with index "1" is searched, and the
		/// loop goes on if that yields null.
		/// </summary>
		internal override CGraphElement GetItem(string Index)
		{
			if (0 < Index.Length) {
				for (int i = 0; i < Children.Count; i++) {
					LorraTix.CGraphElement child = Children[i] as LorraTix.CGraphElement;
					string childIndex = child.GetIndex();
					if (childIndex == Index)
						return child;
					else if (Index.StartsWith(childIndex)) {
						// This index may match multiple items, so return first one that supports it
						LorraTix.CGraphElement item = child.GetItem(Index);
						if (null != item)
							return item;
					}
				}
			}
			return this;
		}

		/// <summary>
		/// Adds the available children themselves without descending into them, unlike
		/// GetEnabledCurves, which asks each enabled child to add its own curves.
		/// </summary>
		internal override void GetElementCurves(ArrayList List)
		{
			for (int i = 0; i < Children.Count; i++) {
				CGraphElement child = Children[i] as CGraphElement;
				if (child.Available)
					List.Add(child);
			}
		}

		internal override void GetEnabledCurves(ArrayList List)
		{
			for (int i = 0; i < Children.Count; i++) {
				CGraphElement child = Children[i] as CGraphElement;
				if (child.Enabled)
					child.GetEnabledCurves(List);
			}
		}
		/// <summary>
		/// Returns a new array, so changes to it do not affect Children; an empty group gives a
		/// zero-length array.
		/// </summary>
		public override IGraphElement[] GetSubElements()
		{
			if (0 < Children.Count) {
				ArrayList elements = new ArrayList(Children);
				return elements.ToArray(typeof(IGraphElement)) as IGraphElement[];
			}
			else
				return new IGraphElement[0];
		}
		/// <summary>
		/// Only children that are available and enabled contribute settings elements.
		/// </summary>
		internal override void GetSettingsElements(ArrayList List)
		{
			foreach (CGraphElement child in Children) {
				if (CGraphElement.AvailableAndEnabled(child))
					child.GetSettingsElements(List);
			}
		}

		/// <summary>
		/// Trip elements are collected from every child regardless of state.
		/// </summary>
		internal override void GetTripElements(ArrayList List)
		{
			for (int i = 0; i < Children.Count; i++) {
				CGraphElement child = Children[i] as CGraphElement;
				child.GetTripElements(List);
			}
		}

		/// <summary>
		/// Returns the first hit in list order among present, enabled children, so earlier children
		/// take priority where shapes overlap.
		/// </summary>
		public override IGraphElement HitTest(Point pt)
		{
			IGraphElement hit = null;
			for (int i = 0; i < Children.Count; i++) {
				CGraphElement child = Children[i] as CGraphElement;
				if (CGraphElement.PresentAndEnabled(child)) {
					hit = child.HitTest(pt);
					if (hit != null)
						return hit;
				}
			}
			return null;
		}

		[PropertyFlag]
		public override uint IID
		{
			get {
				return base.IID;
			}
			set {
				base.IID = value;
				for (int i = 0; i < Children.Count; i++) {
					LorraTix.CGraphElement child = Children[i] as LorraTix.CGraphElement;
					child.Properties.a(DBID);
				}
			}
		}

		/// <summary>
		/// Looks only at direct children; ArrayList.IndexOf gives -1 for an element that is not
		/// one.
		/// </summary>
		internal override int IndexOf(CGraphElement element)
		{
			int iIndex = Children.IndexOf(element);
			return iIndex;
		}

		internal override void LogCompletelyClippedCurves()
		{
			// Every child logs, with no state filter, unlike LogInvisibleCurves.
			for (int i = 0; i < Children.Count; i++) {
				CGraphElement child = Children[i] as CGraphElement;
				child.LogCompletelyClippedCurves();
			}
		}

		internal override void LogInvisibleCurves()
		{
			if (!Available)
				return;		// Nothing invisible about something unavailable

			if ((null != Graph) && Graph.l())
				return;

			// Only children that are present and available are asked to log.
			for (int i = 0; i < Children.Count; i++) {
				CGraphElement child = Children[i] as CGraphElement;
				if (CGraphElement.PresentAndAvailable(child))
					child.LogInvisibleCurves();
			}
		}

		[Editable]
		public override string Manufacturer {
			get {
				return m_Manufacturer;
			}
			// Pushes the value to each child before storing it, so the getter reports the last
			// value set on the group even if a child is later changed on its own.
			set {
				for (int i = 0; i < Children.Count; i++) {
					CGraphElement child = Children[i] as CGraphElement;
					child.Manufacturer = value;
				}

				m_Manufacturer = value;
			}
		}

		/// <summary>
		/// The group reports no range of its own on either axis; each bound is UnknownValue.
		/// </summary>
		internal override float MaximumXValue {
			get {
				return LorraTix.CGraphElement.UnknownValue;
			}
		}
		internal override float MinimumXValue {
			get {
				return LorraTix.CGraphElement.UnknownValue;
			}
		}
		internal override float MaximumYValue {
			get {
				return LorraTix.CGraphElement.UnknownValue;
			}
		}
		internal override float MinimumYValue {
			get {
				return LorraTix.CGraphElement.UnknownValue;
			}
		}


		[Editable]
		public override string Model {
			get {
				return m_Model;
			}
			set {
				// As with Manufacturer, the children receive the value first and the group keeps
				// its own copy.
				for (int i = 0; i < Children.Count; i++) {
					LorraTix.CGraphElement child = Children[i] as LorraTix.CGraphElement;
					child.Model = value;
				}
				m_Model = value;
			}
		}

		public override void OnLayoutChanged()
		{
			// Nothing happens for a group without an owner, and with SkipCalculation set the
			// method returns before any work, including the kV check.
			if (null != Owner) {
				if (SkipCalculation)
					return;

				ElementBlocker blocker = Blocker;
				if (blocker == null) {
					for (int i = 0; i < Children.Count; i++) {
						LorraTix.CGraphElement child = Children[i] as LorraTix.CGraphElement;
						if (LorraTix.CGraphElement.PresentAndEnabled(child))
							child.OnLayoutChanged();
					}
				}
				else
					blocker.SetBlocked(true);

				// Runs whether the children were updated or the blocker was marked.
				CheckForMismatchedkV();
			}
		}

		public override void OnPaint(Size ptOffset, Graphics g)
		{
			// The group's own drawing comes first so the children paint over it, in list order.
			BaseOnPaint(ptOffset, g);
			for (int i = 0; i < Children.Count; i++) {
				CGraphElement child = Children[i] as CGraphElement;
				if (CGraphElement.PresentAndEnabled(child))
					child.OnPaint(ptOffset, g);
			}
		}
		public override void OnPaintLabel(Size ptOffset, Graphics g, LabelDisplayOrder Order)
		{
			for (int i = 0; i < Children.Count; i++) {
				CGraphElement child = Children[i] as CGraphElement;
				if (CGraphElement.PresentAndEnabled(child))
					child.OnPaintLabel(ptOffset, g, Order);
			}
		}
		/// <summary>The children's labels join the layout (measured, and moved apart from the others).</summary>
		internal override void GatherLabels(List<LabelZone>[] Zones, Region[] ImmovableObjects, Graphics graphics, bool ResetLabels)
		{
			for (int i = 0; i < Children.Count; i++) {
				CGraphElement child = Children[i] as CGraphElement;
				if (CGraphElement.PresentAndEnabled(child))
					child.GatherLabels(Zones, ImmovableObjects, graphics, ResetLabels);
			}
			// Children's labels are gathered before the group's own.
			base.GatherLabels(Zones, ImmovableObjects, graphics, ResetLabels);
		}

		public override bool Selected {
			get {
				return false;
			}
			set {
				// Selecting or deselecting the group applies the same value to base and to every
				// child.
				base.Selected = value;
				for (int i = 0; i < Children.Count; i++) {
					LorraTix.CGraphElement child = Children[i] as LorraTix.CGraphElement;
					child.Selected = value;
				}
			}
		}

		public override void SetDisabledBy(DisableFlag Flag)
		{
			BaseSetDisabledBy(Flag);
			for (int i = 0; i < Children.Count; i++) {
				LorraTix.CGraphElement child = Children[i] as LorraTix.CGraphElement;
				if (null != child)
					child.SetDisabledBy(Flag);
			}
		}
		internal override void UpdatePath(Size ptOffset, bool bDescend)
		{
		}
	}
}
