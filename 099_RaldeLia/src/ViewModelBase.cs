/*
 * Base node view model for a tree. It keeps a parent link, an observable child collection and
 * expanded/selected flags, and raises PropertyChanged when a flag actually changes. Children can
 * be lazy-loaded: a shared placeholder child is added at construction, and the first IsExpanded
 * assignment removes it and calls the overridable LoadChildren. Expanding any node also expands
 * each ancestor up to the root. InsertModel and DeleteModel are empty hooks that subclasses can
 * override.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace RaldeLia
{
    // Base class for all ViewModel classes displayed by TreeViewItems.  
    // This acts as an adapter between a raw data object and a TreeViewItem.  
    public class ViewModelBase : INotifyPropertyChanged
    {
        #region Data

        private readonly ObservableCollection<ViewModelBase> _children;
        private readonly ViewModelBase _parent;

        private bool _isExpanded;
        private bool _isSelected;

        /// <summary>
        /// Does nothing here; subclasses supply the behaviour.
        /// </summary>
        public virtual void InsertModel(ViewModelBase parent, int insertAt)
        {
        }

        public virtual void DeleteModel(ViewModelBase parent)
        {
        }
        #endregion // Data

        #region Constructors

        /// <summary>
        /// When lazyLoadChildren is true, Children starts with only DummyChild, so the node shows
        /// as expandable before any real children exist.
        /// </summary>
        protected ViewModelBase(ViewModelBase parent, bool lazyLoadChildren)
        {
            _parent = parent;
            _children = new ObservableCollection<ViewModelBase>();
            if (lazyLoadChildren)
            {
                _children.Add(DummyChild);
            }
        }

        #endregion // Constructors

        #region Presentation Members

        public ObservableCollection<ViewModelBase> Children
        {
            get
            {
                return _children;
            }
        }

        /// <summary>
        /// True only when the single child is the shared placeholder, compared by reference.
        /// </summary>
        public bool HasDummyChild
        {
            get { return this.Children.Count == 1 && this.Children[0] == DummyChild; }
        }

        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }
            set
            {
                // Notification fires only on a real change, so assigning the same value again
                // raises no event.
                if (value != _isExpanded)
                {
                    _isExpanded = value;
                    this.OnPropertyChanged("IsExpanded");
                }

                // Expand all the way up to the root.
                if (_isExpanded && _parent != null)
                {
                    // Each ancestor's setter repeats this step, so the chain climbs until a node
                    // with a null _parent. An ancestor that is already expanded raises no event
                    // but still passes the expansion upward.
                    _parent.IsExpanded = true;
                }

                // Lazy load the child items, if necessary.
                if (this.HasDummyChild)
                {
                    // The placeholder is removed before LoadChildren so it doesn't sit among the
                    // loaded children and HasDummyChild turns false. This check runs on every
                    // assignment, so setting IsExpanded to false on an unloaded node also loads
                    // it.
                    this.Children.Remove(DummyChild);
                    this.LoadChildren();
                }
            }
        }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if (value != _isSelected)
                {
                    _isSelected = value;
                    this.OnPropertyChanged("IsSelected");
                }
            }
        }

        #endregion // Presentation Members

        #region Public Interface

        /// <summary>
        /// Runs when the placeholder is removed; the default adds nothing.
        /// </summary>
        protected virtual void LoadChildren()
        {
        }

        public ViewModelBase Parent
        {
            get
            {
                return _parent;
            }
        }

        #endregion // Public Interface

        #region Private Helpers

        /// <summary>
        /// One instance is shared by every node. It is built with the private constructor, so it
        /// has no parent and its _children stays null.
        /// </summary>
        static readonly ViewModelBase DummyChild = new ViewModelBase();

        #endregion // Private Helpers

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Used only for DummyChild; leaves _parent and _children null.
        /// </summary>
        private ViewModelBase()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Checks for subscribers before raising, since the event is null when no handler is
            // attached.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion // INotifyPropertyChanged Members
    }
}
