using System;
using ContainerCoreMain;
using UnityEngine;
using UnityEngine.UI;

namespace MoreGame
{
    /// <summary>
    /// The parental gate: a panel asking a multiplication with answer buttons; the right answer
    /// calls back true, a wrong one or the close button calls back false, and the panel goes.
    /// </summary>
    public class ParentControlManager : MonoBehaviour
    {
        public Text question;
        public Transform answers;
        public GameObject closeBtn;

        private Action<bool> mCallback;

        /// <summary>
        /// Opens the gate (prefab ParentControl_L or ParentControl_P) on the canvas, or at the
        /// scene root when there is none; origin is where the request came from and may be null.
        /// </summary>
        public static ParentControlManager Show(bool isHorizontal, Action<bool> callback, Canvas canvas, Transform origin)
        {
            var prefab = Resources.Load<GameObject>(isHorizontal ? "ParentControl_L" : "ParentControl_P");
            var go = canvas ? Instantiate(prefab, canvas.transform) : Instantiate(prefab);
            var panel = go.GetComponent<ParentControlManager>();
            panel.Ask(callback);
            return panel;
        }

        private void Ask(Action<bool> callback)
        {
            mCallback = callback;
            var a = UnityEngine.Random.Range(3, 10);
            var b = UnityEngine.Random.Range(3, 10);
            question.text = a + " x " + b + " = ?";

            // The right answer sits on a random button; the others differ from it by multiples of a.
            var right = UnityEngine.Random.Range(0, answers.childCount);
            for (int i = 0; i < answers.childCount; i++)
            {
                var isRight = i == right;
                var button = answers.GetChild(i).gameObject;
                button.GetComponentInChildren<Text>().text = (a * b + (i - right) * a).ToString();
                EventTriggerListener.Get(button).OnUp = (go, data) => Answer(isRight);
            }
            EventTriggerListener.Get(closeBtn).OnUp = (go, data) => Answer(false);
        }

        private void Answer(bool passed)
        {
            var callback = mCallback;
            mCallback = null;
            Destroy(gameObject);
            if (callback != null)
            {
                callback(passed);
            }
        }
    }
}
