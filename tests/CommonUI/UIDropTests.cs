/*
 * Exercises the drag-and-drop manager against a bag that implements the drop interface. A drag
 * starts from a node in a slot, a scaled copy follows touch moves, and the touch end reports the
 * slot under the finger, or nulls, through ChildDrop. The environment is reset first because the
 * stage and the drop manager are shared instances.
 */
using System;
using System.Collections.Generic;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Node;
using MFUI;
using Xunit;

namespace Tests.CommonUI
{
    public class UIDropTests
    {
        // A 400x300 bag on the stage with two 100x100 slots, (0,0) and (200,0).
        class Bag : MFUIIDrop
        {
            public UECanvas Stage = new UECanvas();
            public List<DisplayNode> Slots = new List<DisplayNode>();
            /// <summary>
            /// Each entry is {target, mousePos} from one ChildDrop call, kept in call order.
            /// </summary>
            public List<object[]> Drops = new List<object[]>();

            public Bag()
            {
                Stage.setSize(400, 300);
                // The bag's stage joins the UI layer so the touches sent to UIStage.Instance in
                // the test reach it.
                UIStage.Instance.UILayerAddChild(Stage);
                for (int i = 0; i < 2; i++)
                {
                    UECanvas slot = new UECanvas();
                    slot.setSize(100, 100);
                    // Slot 0 sits at x 0 and slot 1 at x 200, both at y 0.
                    slot.X = i * 200;
                    Stage.AddChild(slot);
                    Slots.Add(slot);
                }
            }

            public DisplayNode GetStage() { return Stage; }
            public List<DisplayNode> GetGridList() { return Slots; }
            public Rectangle2D GetBounds() { return new Rectangle2D(0, 0, 400, 300); }
            public void ChildDrop(DisplayNode target, Point2D mousePos) { Drops.Add(new object[] { target, mousePos }); }
        }

        // A dragged copy follows the finger and lands on the slot under it, or on none.
        [Fact]
        public void DragsCopyBetweenSlots()
        {
            UIEnv.Reset();
            Bag bag = new Bag();
            UECanvas hero = new UECanvas();
            hero.Name = "hero";
            hero.setSize(50, 50);
            hero.SetLocation(10, 10);
            bag.Slots[0].AddChild(hero);

            MFUIDropManager drops = MFUIDropManager.GetInstance();
            drops.BeginDrop(bag, hero);
            // The test expects a second BeginDrop during a running drag to start nothing: the
            // stage still holds one drag canvas whose single copy is of hero.
            drops.BeginDrop(bag, bag.Slots[1]);
            // Index 2 because the two slots are children 0 and 1, and the drag canvas is added
            // after them.
            DisplayNode canvas = bag.Stage.GetChildAt(2);
            Assert.Equal(1, canvas.NumChildren);
            DisplayNode copy = canvas.GetChildAt(0);
            Assert.NotSame(hero, copy);
            Assert.Equal(0.8f, copy.ScaleX);
            Assert.Equal(10, copy.X);

            UIStage.Instance.TouchMove(230, 40);
            Assert.Equal(200, copy.X);
            Assert.Equal(10, copy.Y, 3);
            // (230,40) lies over slot 1, which spans x 200 to 300. Touch end reports slot 1 with
            // the raw touch point, removes the drag canvas and leaves hero in slot 0.
            UIStage.Instance.TouchEnd(230, 40);
            Assert.Same(bag.Slots[1], bag.Drops[0][0]);
            Assert.Equal(230, ((Point2D)bag.Drops[0][1]).x);
            Assert.Null(canvas.Parent);
            Assert.Same(bag.Slots[0], hero.Parent);

            drops.BeginDrop(bag, hero);
            UIStage.Instance.TouchMove(350, 250);
            UIStage.Instance.TouchEnd(350, 250);
            // (350,250) is inside the 400x300 bounds but under neither slot, so ChildDrop gets a
            // null target and a null point.
            Assert.Equal(new object[] { null, null }, bag.Drops[1]);
            Assert.Throws<Exception>(() => drops.BeginDrop(null, hero));
        }
    }
}
