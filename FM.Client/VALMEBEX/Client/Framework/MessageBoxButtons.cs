using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using FM.Client.Framework;

namespace VALMEBEX.Client.Framework
{
    /// <summary>
    /// Class encapsulating configurable MessageBowWPF window properties
    /// Exposes the sequence of buttons in the MessageBoxWPF, their caption, associated true / false response, and corresponding UAC icon
    /// Also exposes visual cues as to which button is captioned & expected to be default, and which cue is expected to refer to cancellation
    /// </summary>
    public class MessageBoxButtons : IMessageBoxButtons
    {
        /// <summary>
        /// Gets a list of buttons where each button has the caption and a boolean indicating if the answer is considered true
        /// </summary>
        public Tuple<string, bool>[] Buttons
        {
            get
            {
                // Builds a new array on each access and drops the icon.
                return
                    ButtonsWithIcons
                        .Select(x => new Tuple<string, bool>(x.Item1, x.Item2))
                        .ToArray();
            }
        }

        /// <summary>
        /// Gets an enumerable sequence of buttons with their corresponding captions, response values, and shield icons
        /// </summary>
        public IList<Tuple<string, bool, ComponentResourceKey>> ButtonsWithIcons { get; private set; }

        /// <summary>
        /// The index of the button intended to be visual default
        /// </summary>
        public int? DefaultButtonIndex { get; private set; }

        /// <summary>
        /// The index of the button assumed to mean cancel
        /// </summary>
        public int? CancelButtonIndex { get; private set; }

        /// <summary>
        /// Creates a new instance of the MessageBoxButtons class which contains the captions for a list of buttons, each considered a true response and without an icon.
        /// </summary>
        /// <param name="buttons">The captions of the buttons</param>
        /// <returns>A MessageBoxButtons instance containing the three properties exposed by the MessageBoxButtons class API, i.e. ButtonCaptions, DefaultButtonIndex and CancelButtonIndex</returns>
        public static MessageBoxButtons Create(params string[] buttons)
        {
            // Every button answers true.
            return Create(
                buttons
                    .Select(b => Tuple.Create(b, true, (ComponentResourceKey)null))
                    .ToArray()
            );
        }

        /// <summary>
        /// Creates a new instance of the MessageBoxButtons class which contains the captions for a list of buttons and their responses, without an icon.
        /// </summary>
        /// <param name="buttons">An enumerable sequence of items each containing a caption and a boolean associated with the response provided by the button following button invoke</param>
        /// <returns>A MessageBoxButtons instance containing the three properties exposed by the MessageBoxButtons class API, i.e. ButtonCaptions, DefaultButtonIndex and CancelButtonIndex</returns>
        public static MessageBoxButtons Create(params Tuple<string, bool>[] buttons)
        {
            return Create(
                buttons
                    .Select(b => Tuple.Create(b.Item1, b.Item2, (ComponentResourceKey)null))
                    .ToArray()
            );
        }

        /// <summary>
        /// Creates a new instance of the MessageBoxButtons class which contains the captions for a list of buttons, by also enabling an icon according to whether
        /// a respective invokation requires administrator context .
        /// </summary>
        /// <param name="buttons">An enumerable sequence of items each containing a caption, a boolean associated with the response provided by the button following button invoke, as well as a known icon to signal administrator context</param>
        /// <returns>A MessageBoxButtons instance containing the three properties exposed by the MessageBoxButtons class API, i.e. ButtonCaptions, DefaultButtonIndex and CancelButtonIndex</returns>
        public static MessageBoxButtons Create(params Tuple<string, bool, ComponentResourceKey>[] buttons)
        {
            // No default or cancel button is set until one of the fluent setters is called.
            return new MessageBoxButtons
            {
                ButtonsWithIcons = buttons.ToList(),
                DefaultButtonIndex = null,
                CancelButtonIndex = null,
            };
        }

        /// <summary>
        /// Set the visual default button to be in effect in an instance of MessageBoxButtons. Call only once
        /// </summary>
        /// <param name="defaultButtonIndex">The index of the button intended to be visually default</param>
        /// <returns>See MessageBoxButtons</returns>
        public IMessageBoxButtons DefaultButtonIndexIs(int defaultButtonIndex)
        {
            // Setters overwrite earlier values, so calling again simply replaces the index.
            DefaultButtonIndex = defaultButtonIndex;
            return this;
        }

        /// <summary>
        /// Set the visual cue for which button is to meant to represent the 'cancel' operation. Call only once
        /// </summary>
        /// <param name="cancelButtonIndex">The index of the button meant to cancel any ongoing exection</param>
        /// <returns>See MessageBoxButtons</returns>
        public IMessageBoxButtons CancelButtonIndexIs(int cancelButtonIndex)
        {
            CancelButtonIndex = cancelButtonIndex;
            return this;
        }

        /// <summary>
        /// Set the visually touted default and cancel buttons. Call only once when neither caption actions are available
        /// </summary>
        /// <param name="defaultButtonIndex">The index of the caption offering the most likely escape from dialog</param>
        /// <param name="cancelButtonIndex">The index of the caption providing for user determined exit from dialog</param>
        /// <returns>See MessageBoxButtons</returns>
        public IMessageBoxButtons DefaultAndCancelButtonIndexesAre(int defaultButtonIndex, int cancelButtonIndex)
        {
            // Both indexes may be equal; nothing here prevents it.
            DefaultButtonIndex = defaultButtonIndex;
            CancelButtonIndex = cancelButtonIndex;
            return this;
        }

        /// <summary>
        /// Constructs a MessageBoxButtons instance
        /// </summary>
        private MessageBoxButtons()
        {
        }
    }
}
