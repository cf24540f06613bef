// Stand-in for the Unity engine's player loop, which this project has to run itself: one call runs one frame
// (Start, Update, coroutines, triggers, then destruction and scene loading at the frame's end).
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();

        internal static readonly List<GameObject> toDestroy = new List<GameObject>();

        internal static int frameCount;

        private static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        public static void RunFrame(float seconds)
        {
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            MonoBehaviour[] behaviours = Object.FindObjectsOfType<MonoBehaviour>();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                behaviour.RunUpdate(true);
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                behaviour.RunUpdate(false);
            }
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
            {
                behaviour.RunRoutines();
            }
            Triggers();
            foreach (GameObject go in toDestroy.ToArray())
            {
                go.DestroyNow();
            }
            toDestroy.Clear();
            SceneManager.EndFrame();
        }

        private static void Triggers()
        {
            BoxCollider[] boxes = Object.FindObjectsOfType<BoxCollider>();
            foreach (BoxCollider body in boxes)
            {
                foreach (BoxCollider trigger in boxes)
                {
                    // Only the non-trigger collider's Rigidbody counts, and pairs of triggers are
                    // skipped; Unity also fires when just the trigger has a Rigidbody, and between
                    // two triggers.
                    if (body.isTrigger || !trigger.isTrigger || body.GetComponent<Rigidbody>() == null)
                    {
                        continue;
                    }
                    if (!body.Overlaps(trigger))
                    {
                        // Separating sends nothing here, unlike Unity, which calls OnTriggerExit.
                        touching.Remove((body, trigger));
                    }
                    else if (touching.Add((body, trigger)))
                    {
                        Enter(body, trigger);
                        Enter(trigger, body);
                    }
                }
            }
        }

        private static void Enter(Collider self, Collider other)
        {
            foreach (MonoBehaviour behaviour in self.gameObject.GetComponents<MonoBehaviour>())
            {
                behaviour.Send("OnTriggerEnter", other);
            }
        }
    }
}
