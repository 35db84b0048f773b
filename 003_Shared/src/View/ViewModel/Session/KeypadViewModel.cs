/*
 * Backs a dial keypad. Each pressed key is appended to the displayed keypad text and, while the
 * attached session is in a call, is also sent as a DTMF tone. The press command is enabled at
 * construction, and a failure to send a tone is logged rather than passed to the view.
 */
using System;
using Shared.Model;
using Shared.Model.Session2;
using Shared.Logger;

namespace Shared.View.ViewModel.Session
{
    public class KeypadViewModel : ViewModelObject
    {
        public KeypadViewModel()
        {
            // The command's CanExecute reports its IsEnabled, which is false until set.
            PressKey.IsEnabled = true;
        }

        /// <summary>
        /// May be null; keys then only change KeypadText.
        /// </summary>
        public Shared.Model.Session Session { get; set; }

        public bool IsEnabled
        {
            get
            {
                return this.GetValue<bool>("IsEnabled", false);
            }
            set
            {
                this.SetValue<bool>("IsEnabled", value);
            }
        }

        public string KeypadText
        {
            get
            {
                return this.GetValue<string>("KeypadText", string.Empty);
            }
            set
            {
                this.SetValue<string>("KeypadText", value);
            }
        }

        public ViewModelCommand PressKey
        {
            get
            {
                return CreateCommand("PressKey", (param) =>
                {
                    OnPressKey(param);
                });
            }
        }

        #region Implementation

        private void OnPressKey(object param)
        {
            // The text grows even outside a call and for keys that have no tone; e.g. pressing "5"
            // then "#" gives "5#". A null or empty parameter adds nothing.
            string digit = param as string;
            if (!string.IsNullOrEmpty(digit))
            {
                KeypadText += digit;
            }

            if (Session != null && Session.State.Status == SessionStatus.InCall)
            {
                try
                {
                    DtmfTone? tone = getDtmfTone(digit);
                    if (tone != null)
                    {
                        Session.State.SendDtmfTone(tone.Value);
                    }
                }
                catch (Exception e)
                {
                    _logger.error(e);
                }
            }
        }

        /// <summary>
        /// Maps the twelve keypad strings to tones; anything else, including null, gives null, and
        /// then no tone is sent.
        /// </summary>
        private static DtmfTone? getDtmfTone(string digit)
        {
            switch (digit)
            {
                case "0":
                    return DtmfTone.Zero;
                case "1":
                    return DtmfTone.One;
                case "2":
                    return DtmfTone.Two;
                case "3":
                    return DtmfTone.Three;
                case "4":
                    return DtmfTone.Four;
                case "5":
                    return DtmfTone.Five;
                case "6":
                    return DtmfTone.Six;
                case "7":
                    return DtmfTone.Seven;
                case "8":
                    return DtmfTone.Eight;
                case "9":
                    return DtmfTone.Nine;
                case "*":
                    return DtmfTone.Asterisk;
                case "#":
                    return DtmfTone.Pound;
                default:
                    return null;
            }
        }

        private static Logger.Logger _logger = new Logger.Logger(typeof(KeypadViewModel));

        #endregion
    }
}
