/*
 * Wraps BindingSource so that setting the sort string through this class first raises a
 * cancellable SortChanging event with the old and new sort, then applies the sort, then raises
 * SortChanged unless that event is suspended. Handlers subscribe to the two events, and callers
 * set Sort on a BindingSourceEx reference.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AdToken
{
    [Description("Extinde BindingSource cu evenimentele SortChanging si SortChanged.")]
    public class BindingSourceEx : BindingSource
    {
        public BindingSourceEx()
            : base()
        {

        }
        public BindingSourceEx(System.ComponentModel.IContainer container) : base(container) { }
        public BindingSourceEx(object dataSource, string dataMember) : base(dataSource, dataMember) { }

        /// <summary>
        /// Carries the current and proposed sort strings; a handler sets Cancel to keep the current
        /// sort.
        /// </summary>
        public class SortChangingEventArgs : CancelEventArgs
        {
            public string CurrentSort { get; set; }
            public string NewSort { get; set; }
        }

        [Description("Se declanseaza cand se doreste schimbarea sortarii inainte de schimbarea efectiva.")]
        public delegate void SortChangingEventHandler(object sender, SortChangingEventArgs e);

        [Description("Se declanseaza cand se doreste schimbarea sortarii inainte de schimbarea efectiva.")]
        public event SortChangingEventHandler SortChanging;

        /// <summary>
        /// When true, the new sort is still applied and SortChanging still fires; only SortChanged
        /// is skipped.
        /// </summary>
        public bool SuspendSortChangedEvent { get; set; }

        [Description("Se declanseaza atunci cand se schimba sortarea.")]
        public event EventHandler SortChanged;

        [Description("schimba sortarea.")]
        public new string Sort
        {
            get
            {
                return base.Sort;
            }

            set
            {
                var evSortChanging = new SortChangingEventArgs();
                evSortChanging.CurrentSort = base.Sort;
                evSortChanging.NewSort = value;
                OnSortChanging(evSortChanging);
                if (evSortChanging.Cancel)
                    return;

                base.Sort = value;
                if (SuspendSortChangedEvent)
                    return;
                OnSortChanged(new System.EventArgs());
            }
        }
        protected virtual void OnSortChanging(SortChangingEventArgs e)
        {
            if (SortChanging != null)
                SortChanging(this, e);
        }
        protected virtual void OnSortChanged(EventArgs e)
        {
            if (SortChanged != null)
                SortChanged(this, e);
        }
    }
}
