// Stand-in for Unity's UI (UnityEngine.UI): the controls a player works. Each holds its state and
// raises its event when its value changes; a click delivered by ExecuteEvents presses a Button and
// flips a Toggle. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
        private bool m_Interactable = true;

        public bool interactable
        {
            get { return m_Interactable; }
            set { m_Interactable = value; }
        }

        /// <summary>
        /// Reads only this control's own flag, while Unity's Selectable also turns non-interactable
        /// under a parent CanvasGroup whose interactable is false.
        /// </summary>
        public virtual bool IsInteractable()
        {
            return m_Interactable;
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        /// <summary>
        /// Any pointer button counts as a click here, while Unity's Button and Toggle ignore every
        /// button but the left one.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (!IsActive() || !IsInteractable())
            {
                return;
            }
            onClick.Invoke();
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        public class ToggleEvent : UnityEvent<bool> { }

        public ToggleEvent onValueChanged = new ToggleEvent();

        private bool m_IsOn;
        private ToggleGroup m_Group;

        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (m_IsOn == value)
                {
                    return;
                }
                // In a group that may not be left with none on, the last toggle on stays on.
                if (!value && null != m_Group && !m_Group.allowSwitchOff && !m_Group.AnyOtherToggleOn(this))
                {
                    return;
                }
                m_IsOn = value;
                if (value && null != m_Group)
                {
                    m_Group.NotifyToggleOn(this);
                }
                onValueChanged.Invoke(value);
            }
        }

        public ToggleGroup group
        {
            get { return m_Group; }
            set
            {
                if (null != m_Group)
                {
                    m_Group.UnregisterToggle(this);
                }
                m_Group = value;
                if (null != m_Group)
                {
                    m_Group.RegisterToggle(this);
                    if (m_IsOn)
                    {
                        m_Group.NotifyToggleOn(this);
                    }
                }
            }
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (!IsActive() || !IsInteractable())
            {
                return;
            }
            isOn = !isOn;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // A copy made by Instantiate points at its group but is not in its list yet.
            if (null != m_Group)
            {
                m_Group.RegisterToggle(this);
            }
        }

        protected override void OnDestroy()
        {
            group = null;
            base.OnDestroy();
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        public bool allowSwitchOff;

        private readonly List<Toggle> m_Toggles = new List<Toggle>();

        public void RegisterToggle(Toggle toggle)
        {
            if (!m_Toggles.Contains(toggle))
            {
                m_Toggles.Add(toggle);
            }
        }

        public void UnregisterToggle(Toggle toggle)
        {
            m_Toggles.Remove(toggle);
        }

        /// <summary>Turns off every other toggle of the group.</summary>
        public void NotifyToggleOn(Toggle toggle)
        {
            foreach (Toggle other in m_Toggles.ToArray())
            {
                if (other != toggle)
                {
                    other.isOn = false;
                }
            }
        }

        public bool AnyOtherToggleOn(Toggle toggle)
        {
            foreach (Toggle other in m_Toggles)
            {
                if (other != toggle && other.isOn)
                {
                    return true;
                }
            }
            return false;
        }
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }

        public SliderEvent onValueChanged = new SliderEvent();

        private float m_MaxValue = 1;
        private float m_Value;

        public float maxValue
        {
            get { return m_MaxValue; }
            set { m_MaxValue = value; _set(m_Value); }
        }

        /// <summary>The value, kept between 0 and maxValue.</summary>
        public float value
        {
            get { return m_Value; }
            set { _set(value); }
        }

        private void _set(float input)
        {
            // The lower bound is fixed at 0 here, and no whole-number rounding is done, while
            // Unity's Slider clamps to its settable minValue and can round to whole numbers.
            float clamped = Mathf.Clamp(input, 0, m_MaxValue);
            if (m_Value == clamped)
            {
                return;
            }
            m_Value = clamped;
            onValueChanged.Invoke(clamped);
        }
    }

    /// <summary>
    /// Has none of Unity's Scrollbar members, such as value, size or onValueChanged.
    /// </summary>
    public class Scrollbar : Selectable
    {
    }

    public class InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string> { }
        public class SubmitEvent : UnityEvent<string> { }

        public OnChangeEvent onValueChanged = new OnChangeEvent();
        public SubmitEvent onEndEdit = new SubmitEvent();

        private string m_Text = string.Empty;

        public string text
        {
            get { return m_Text; }
            set
            {
                string newText = value ?? string.Empty;
                if (m_Text == newText)
                {
                    return;
                }
                m_Text = newText;
                onValueChanged.Invoke(m_Text);
            }
        }
    }
}
