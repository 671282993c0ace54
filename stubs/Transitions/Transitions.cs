// Stand-in for the Transitions animation library. A transition moves each property it was given
// from its current value to the destination and, for a bounce, back again within the time given,
// stepping on a Windows Forms timer so that the changes happen on the UI thread.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Transitions
{
    public interface ITransitionType
    {
        /// <summary>Where the property stands, from 0 (start) to 1 (destination), at the given share of the time.</summary>
        double Position(double elapsedShare);

        int Milliseconds { get; }
    }

    /// <summary>Speeds up towards the destination in the first half of the time and returns to the start in the second.</summary>
    public class TransitionType_Bounce : ITransitionType
    {
        public TransitionType_Bounce(int iTransitionTime)
        {
            Milliseconds = iTransitionTime;
        }

        public int Milliseconds { get; }

        public double Position(double elapsedShare)
        {
            double half = elapsedShare < 0.5 ? elapsedShare * 2 : (1 - elapsedShare) * 2;
            return half * half;
        }
    }

    public class Transition
    {
        private readonly ITransitionType type;
        private readonly List<Tuple<object, PropertyInfo, int, int>> properties = new List<Tuple<object, PropertyInfo, int, int>>();

        public Transition(ITransitionType transitionMethod)
        {
            type = transitionMethod;
        }

        public void add(object target, string strPropertyName, object destinationValue)
        {
            PropertyInfo property = target.GetType().GetProperty(strPropertyName);
            properties.Add(Tuple.Create(target, property, (int)property.GetValue(target, null), Convert.ToInt32(destinationValue)));
        }

        public void run()
        {
            DateTime started = DateTime.Now;
            Timer timer = new Timer { Interval = 15 };
            timer.Tick += (sender, e) =>
            {
                double share = Math.Min(1.0, (DateTime.Now - started).TotalMilliseconds / type.Milliseconds);
                foreach (var p in properties)
                {
                    p.Item2.SetValue(p.Item1, (int)Math.Round(p.Item3 + (p.Item4 - p.Item3) * type.Position(share)), null);
                }
                if (share >= 1.0)
                {
                    timer.Stop();
                    timer.Dispose();
                }
            };
            timer.Start();
        }
    }
}
