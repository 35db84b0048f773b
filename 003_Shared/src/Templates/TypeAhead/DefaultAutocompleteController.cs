using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Shared.Common;
using Shared.Events;

namespace Shared.Templates.TypeAhead
{
    /// <summary>
    /// Type-ahead over the text box of a view: the text holds contacts separated by ';', the item under the caret is
    /// looked up in the model and its matches are offered in the list; a chosen match replaces the item.
    /// </summary>
    public class DefaultAutocompleteController<TView, TModel> : IAutoCompeteController
        where TView : IAutoCompeteView
        where TModel : IAutoCompeteModel
    {
        protected readonly TView _View;
        protected readonly TModel _Model;
        protected readonly TextBox _Edit;
        protected readonly ListBox _List;
        protected readonly Popup _Popup;

        /// <summary>
        /// Items chosen from the list or set by the controller: they are contacts, not words to look up.
        /// </summary>
        protected readonly HashSet<string> lockedContacts = new HashSet<string>();

        private bool isUpdatingText;

        public CustomEvent<ISimpleContact[]> OnStartCall { get; private set; }

        public DefaultAutocompleteController(TView view, TModel model)
        {
            _View = view;
            _Model = model;
            _Edit = view.Edit;
            _List = view.List;
            _Popup = view.Popup;
            OnStartCall = new CustomEvent<ISimpleContact[]>();

            _Edit.TextChanged += OnEditTextChanged;
            _Edit.PreviewKeyDown += OnEditPreviewKeyDown;
            _List.PreviewKeyDown += OnListPreviewKeyDown;
            _List.MouseLeftButtonUp += OnListMouseLeftButtonUp;
        }

        public ISimpleContact[] Contacts
        {
            get
            {
                int carret;
                return TypeAheadUtil.parseContacts(getEditboxText(out carret));
            }
        }

        #region Text box

        private void OnEditTextChanged(object sender, TextChangedEventArgs e)
        {
            if (isUpdatingText)
                return;

            int carret;
            int carretLine;
            List<string> items = splitEditboxContacts(TypeAheadUtil.Separator, out carret, out carretLine);
            string word = carretLine < items.Count ? items[carretLine] : string.Empty;
            if (lockedContacts.Contains(word))
            {
                ClosePopup();
                return;
            }
            UpdateList(word);
        }

        private void OnEditPreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Down:
                    if (IsPopupOpen && _List.Items.Count > 0)
                    {
                        _List.SelectedIndex = Math.Min(_List.SelectedIndex + 1, _List.Items.Count - 1);
                        e.Handled = true;
                    }
                    break;
                case Key.Up:
                    if (IsPopupOpen && _List.Items.Count > 0)
                    {
                        _List.SelectedIndex = Math.Max(_List.SelectedIndex - 1, 0);
                        e.Handled = true;
                    }
                    break;
                case Key.Escape:
                    ClosePopup();
                    break;
                case Key.Enter:
                    if (IsPopupOpen && _List.SelectedItem != null)
                    {
                        AcceptSelectedItem();
                    }
                    else
                    {
                        ClosePopup();
                        OnStartCall.fire(Contacts);
                    }
                    e.Handled = true;
                    break;
            }
        }

        #endregion

        #region List

        private void OnListPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter && _List.SelectedItem != null)
            {
                AcceptSelectedItem();
                e.Handled = true;
            }
        }

        private void OnListMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_List.SelectedItem != null)
            {
                AcceptSelectedItem();
            }
        }

        private void AcceptSelectedItem()
        {
            object selected = _List.SelectedItem;
            ISimpleContact contact = selected as ISimpleContact;
            string item = selected as string ?? (contact != null ? contact.ToNonWrapString() : null);
            if (item == null)
                return;

            int carret;
            int carretLine;
            List<string> items = splitEditboxContacts(TypeAheadUtil.Separator, out carret, out carretLine);
            if (carretLine < items.Count)
            {
                items[carretLine] = item;
            }
            else
            {
                items.Add(item);
            }
            lockedContacts.Add(item);
            ClosePopup();
            SetContacts(items);
            _Edit.Focus();
        }

        #endregion

        #region For the derived controllers

        protected bool IsPopupOpen
        {
            get { return _Popup != null && _Popup.IsOpen; }
        }

        protected void OpenPopup()
        {
            if (_Popup != null)
            {
                _Popup.IsOpen = true;
            }
        }

        protected void ClosePopup()
        {
            if (_Popup != null)
            {
                _Popup.IsOpen = false;
            }
        }

        /// <summary>
        /// Looks the word up in the model and offers the matches.
        /// </summary>
        protected virtual void UpdateList(string word)
        {
            if (word.Length < 1)
            {
                ClosePopup();
                return;
            }
            ISimpleContact[] contacts = _Model.Select(word);
            _List.Items.Clear();
            foreach (ISimpleContact contact in contacts)
            {
                _List.Items.Add(contact.ToNonWrapString());
            }
            if (contacts.Length == 0)
            {
                ClosePopup();
                return;
            }
            _List.SelectedIndex = 0;
            OpenPopup();
        }

        /// <summary>
        /// The text of the box and the caret position in it.
        /// </summary>
        protected virtual string getEditboxText(out int carret)
        {
            carret = _Edit.CaretIndex;
            return _Edit.Text;
        }

        /// <summary>
        /// The trimmed, non-empty items of the text; carretLine is the index of the item the caret is in
        /// (the item count when the caret is in an empty item).
        /// </summary>
        protected List<string> splitEditboxContacts(char separator, out int carret, out int carretLine)
        {
            string text = getEditboxText(out carret);
            List<string> items = new List<string>();
            carretLine = -1;
            int position = 0;
            foreach (string part in text.Split(separator))
            {
                string item = part.Trim();
                bool isCarretInPart = carret >= position && carret <= position + part.Length;
                if (item.Length > 0)
                {
                    if (isCarretInPart && carretLine < 0)
                    {
                        carretLine = items.Count;
                    }
                    items.Add(item);
                }
                position += part.Length + 1;
            }
            if (carretLine < 0)
            {
                carretLine = items.Count;
            }
            return items;
        }

        protected void SetContacts(List<string> contacts)
        {
            isUpdatingText = true;
            try
            {
                string text = string.Join(TypeAheadUtil.Separator.ToString(), contacts.ToArray());
                SetContactsAndCarret(contacts, text.Length);
            }
            finally
            {
                isUpdatingText = false;
            }
        }

        protected virtual void SetContactsAndCarret(List<string> contacts, int carretIndex)
        {
            _Edit.Text = string.Join(TypeAheadUtil.Separator.ToString(), contacts.ToArray());
            _Edit.CaretIndex = carretIndex;
        }

        /// <summary>
        /// Removes the selected text of the box.
        /// </summary>
        protected void ClearSelectedText()
        {
            if (_Edit.SelectionLength > 0)
            {
                isUpdatingText = true;
                try
                {
                    _Edit.SelectedText = string.Empty;
                }
                finally
                {
                    isUpdatingText = false;
                }
            }
        }

        protected virtual void ClearAll()
        {
            isUpdatingText = true;
            try
            {
                _Edit.Clear();
            }
            finally
            {
                isUpdatingText = false;
            }
            lockedContacts.Clear();
            _List.Items.Clear();
            ClosePopup();
        }

        #endregion
    }
}
