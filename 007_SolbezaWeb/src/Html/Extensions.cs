/*
 * Extension methods that wire browser events and observable model objects to DOM elements through
 * jQuery. Event bindings on the window, the document or an element register a jQuery handler that
 * calls a command, handler or listener, and the jQuery event object is not passed on. Model
 * bindings subscribe to the change events of lists, properties and validations and copy the new
 * value into an attribute or into the element's text. The two-way property binding also writes the
 * element's attribute back into the model on a chosen DOM event. Nothing is written at bind time,
 * so elements only update on the next change.
 */
using System;
using System.Linq;

using System.Html;
using System.Runtime.CompilerServices;
using Solbeza.Web;
using Solbeza.Web.Commands;
using jQueryApi;

namespace Solbeza.Web.Html
{
    public static class Extensions
    {
        /// <summary>
        /// Selects an element by its ID through a jQuery ID selector, backslash-escaping the
        /// characters that a selector would otherwise read as syntax. Backslashes are escaped first
        /// so that the backslashes added by the later replacements are not doubled; for example, an
        /// ID of a.b:c becomes the selector #a\.b\:c.
        /// </summary>
        public static jQueryObject GetjQueryObject(this Element element)
        {
            string s = "#" + element.ID
                .Replace("\\", "\\\\")
                .Replace("(", "\\(")
                .Replace(":", "\\:")
                .Replace("|", "\\|")
                .Replace(".", "\\.")
                .Replace(")", "\\)");
            return jQuery.Select(s);
        }

        #region for window

        public static void Bind(this WindowInstance window, string eventName, ICommand command)
        {
            // Every window binding hands a handler to jQuery On for the named event; the
            // jQueryEvent argument is dropped.
            jQuery.Window.On(eventName, delegate(jQueryEvent e)
            {
                command.Execute();
            });
        }

        public static void Bind(this WindowInstance window, string eventName, ElementEventHandler handler)
        {
            jQuery.Window.On(eventName, delegate(jQueryEvent e)
            {
                handler();
            });
        }

        public static void Bind(this WindowInstance window, string eventName, ElementEventListener listener)
        {
            jQuery.Window.On(eventName, delegate(jQueryEvent e)
            {
                // Listeners receive null instead of an event object, here and in the other
                // listener bindings.
                listener(null);
            });
        }

        #endregion

        #region for document

        public static void Bind(this DocumentInstance document, string eventName, ICommand command)
        {
            jQuery.Document.On(eventName, delegate(jQueryEvent e)
            {
                command.Execute();
            });
        }

        public static void Bind(this DocumentInstance document, string eventName, ElementEventHandler handler)
        {
            jQuery.Document.On(eventName, delegate(jQueryEvent e)
            {
                handler();
            });
        }

        public static void Bind(this DocumentInstance document, string eventName, ElementEventListener listener)
        {
            jQuery.Document.On(eventName, delegate(jQueryEvent e)
            {
                listener(null);
            });
        }

        #endregion

        #region for element

        /// <summary>
        /// Binds a command to an element event and mirrors its CanExecute onto the disabled
        /// attribute.
        /// </summary>
        public static void Bind(this Element element, string eventName, ICommand command)
        {
            jQueryObject jQuery = jQueryApi.jQuery.FromElement(element);

            jQuery.On(eventName, delegate(jQueryEvent e)
            {
                command.Execute();
            });

            // The disabled attribute only changes when CanExecuteChanged fires, so until then the
            // element keeps whatever state its markup gave it.
            command.CanExecuteChanged += delegate(object s, EventArgs e)
            {
                if (command.CanExecute)
                {
                    jQuery.RemoveAttr("disabled");
                }
                else
                {
                    // An empty value is enough, because the presence of the disabled attribute is
                    // what disables the element.
                    jQuery.Attribute("disabled", "");
                }
            };
        }

        public static void Bind<T>(this Element targetElement, string attribute, ObservableList<T> list)
        {
            jQueryObject jQueryTarget = jQueryApi.jQuery.FromElement(targetElement);
            
            // Rewrites the attribute with the list's string form on every change, whatever kind of
            // change it was.
            list.ListChanged += delegate(object s, ListChangedEventArgs<T> e)
            {
                jQueryTarget.Attribute(attribute, list.ToString());
            };
        }
        
        /// <summary>
        /// Two-way binding of an element attribute to a property. When updateModel is set, the
        /// named DOM event on the trigger element reads the target's attribute and hands the string
        /// to SetValue, which parses it for T; with no trigger ID, the target itself is the
        /// trigger. When updateUI is set, every ValueChanged writes the value's string form back
        /// into the attribute. With both set, a model update from the DOM raises ValueChanged and
        /// rewrites the same attribute with the parsed value.
        /// </summary>
        public static void Bind<T>(this Element targetElement, string attribute, ObservableProperty<T> property, string triggerElementId = "", string eventName = "change", bool updateModel = true, bool updateUI = true)
        {
            Element triggerElement = null;

            if (string.IsNullOrEmpty(triggerElementId))
            {
                triggerElement = targetElement;
            }
            else
            {
                triggerElement = Document.Instance.GetElementById(triggerElementId);
            }

            jQueryObject jQueryTarget = jQueryApi.jQuery.FromElement(targetElement);
            jQueryObject jQueryTrigger = jQueryApi.jQuery.FromElement(triggerElement);

            if (updateModel)
            {
                jQueryTrigger.On(eventName, delegate(jQueryEvent e)
                {
                    // The attribute is read from the target, not the trigger, so a separate
                    // trigger element only decides when the model is updated.
                    property.SetValue(jQueryTarget.GetAttribute(attribute));
                });
            }

            if (updateUI)
            {
                property.ValueChanged += delegate(object s, EventArgs e)
                {
                    jQueryTarget.Attribute(attribute, property.Value.ToString());
                };
            }
        }

        public static void Bind<T>(this Element targetElement, string attribute, CalculatedProperty<T> property)
        {
            jQueryObject jQueryTarget = jQueryApi.jQuery.FromElement(targetElement);
            
            property.ValueChanged += delegate(object s, EventArgs e)
            {
                jQueryTarget.Attribute(attribute, property.Value.ToString());
            };
        }

        /// <summary>
        /// Copies the validation message into the attribute each time the message changes.
        /// </summary>
        public static void Bind(this Element targetElement, string attribute, Validation validation)
        {
            jQueryObject jQueryTarget = jQueryApi.jQuery.FromElement(targetElement);            

            validation.MessageChanged += delegate(object s, EventArgs e)
            {
                jQueryTarget.Attribute(attribute, validation.Message);
            };
        }

        public static void Bind<T>(this Element targetElement, ObservableList<T> list)
        {
            jQueryObject jQueryTarget = jQueryApi.jQuery.FromElement(targetElement);

            list.ListChanged += delegate(object s, ListChangedEventArgs<T> e)
            {
                jQueryTarget.Text(list.ToString());
            };
        }

        public static void Bind<T>(this Element targetElement, ObservableProperty<T> property)
        {
            jQueryObject jQueryTarget = jQueryApi.jQuery.FromElement(targetElement);

            property.ValueChanged += delegate(object s, EventArgs e)
            {
                jQueryTarget.Text(property.Value.ToString());
            };
        }

        public static void Bind<T>(this Element targetElement, CalculatedProperty<T> property)
        {
            jQueryObject jQueryTarget = jQueryApi.jQuery.FromElement(targetElement);
            
            property.ValueChanged += delegate(object s, EventArgs e)
            {
                jQueryTarget.Text(property.Value.ToString());
            };
        }

        /// <summary>
        /// Shows the validation message as text and keeps the element visible only while validation
        /// has failed.
        /// </summary>
        public static void Bind(this Element element, Validation validation)
        {
            jQueryObject jQuery = jQueryApi.jQuery.FromElement(element);
            
            validation.MessageChanged += delegate(object s, EventArgs e)
            {
                jQuery.Text(validation.Message);
                // Toggle with a boolean shows the element when Failed is true and hides it when
                // Failed is false.
                jQuery.Toggle(validation.Failed);
            };
        }

        public static void Bind(this Element element, string eventName, ElementEventHandler handler)
        {
            jQueryObject jQuery = jQueryApi.jQuery.FromElement(element);

            jQuery.On(eventName, delegate(jQueryEvent e)
            {
                handler();
            });
        }

        public static void Bind(this Element element, string eventName, ElementEventListener listener)
        {
            jQueryObject jQuery = jQueryApi.jQuery.FromElement(element);

            jQuery.On(eventName, delegate(jQueryEvent e)
            {
                listener(null);
            });
        }

        /// <summary>
        /// Calls HandleEvent on the handler object, passing null instead of the DOM event.
        /// </summary>
        public static void Bind(this Element element, string eventName, IElementEventHandler handler)
        {
            jQueryObject jQuery = jQueryApi.jQuery.FromElement(element);

            jQuery.On(eventName, delegate(jQueryEvent e)
            {
                handler.HandleEvent(null);
            });
        }

        #endregion

    }

}
