/*
 * Exercises the GardeVan plug-in's support code through its public API, with reflection used to
 * reach private state. The round-trip test fills every public field with a known value, writes the
 * object through the CommonLang streams, reads it into a fresh instance and writes that again,
 * expecting identical bytes. The other tests check masked numbers reporting a changed copy through
 * the static CheatDeal hook, a one-shot frame task, the move AIs on a small terrain, and element
 * tile selection and sorting. Every test except the masked-number and frame-task ones starts from
 * a fresh World.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CommonAI.Zone;
using CommonAI.Zone.Helper;
using CommonLang.IO;
using GardeVanCommon;
using GardeVanCommon.Plugin;
using GardeVanCommon.Zone;
using Xunit;

namespace Tests.GardeVanCommon
{
    /// <summary>
    /// xUnit never runs tests of the same named collection in parallel, which matters because a
    /// test below sets the static Encryption.CheatDeal hook.
    /// </summary>
    [Collection("GardeVan")]
    public class SupportTests
    {
        /// <summary>
        /// Serialises into a new memory stream with the shared MessageCodec and returns the bytes
        /// written.
        /// </summary>
        private static byte[] Write(IExternalizable x)
        {
            var ms = new MemoryStream();
            x.WriteExternal(new OutputStream(ms, TemplateManager.MessageCodec));
            return ms.ToArray();
        }

        /// <summary>
        /// Reads into the instance it is given, so any field the read does not touch keeps its
        /// earlier value.
        /// </summary>
        private static void Read(IExternalizable x, byte[] data)
        {
            x.ReadExternal(new InputStream(new MemoryStream(data), TemplateManager.MessageCodec));
        }

        // Puts a non-default value in every public field.
        private static object Fill(object x)
        {
            // Only public instance fields are set; private fields, properties and unmatched types
            // keep their constructor values.
            foreach (FieldInfo f in x.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Type t = f.FieldType;
                object v = null;
                if (t == typeof(int)) v = 7;
                else if (t == typeof(short)) v = (short)6;
                else if (t == typeof(long)) v = 5L;
                else if (t == typeof(byte)) v = (byte)4;
                else if (t == typeof(float)) v = 1.5f;
                else if (t == typeof(bool)) v = true;
                else if (t == typeof(string)) v = "s";
                else if (t.IsEnum) v = Enum.GetValues(t).Cast<object>().Last();
                else if (t == typeof(CommonLang.BitSet8)) v = new CommonLang.BitSet8 { Mask = 0xFF };
                else if (t == typeof(List<int>)) v = new List<int> { 1, 2 };
                else if (t == typeof(List<SkillLevelData>)) v = new List<SkillLevelData> { new SkillLevelData { skillID = 3, skillLv = 4 } };
                else if (t == typeof(List<XSGFormationUnitInfo>)) v = new List<XSGFormationUnitInfo> { (XSGFormationUnitInfo)Fill(new XSGFormationUnitInfo()) };
                else if (typeof(IExternalizable).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null) v = Fill(Activator.CreateInstance(t));
                // A null v means the field type is not handled above, so the field is left alone.
                if (v != null) f.SetValue(x, v);
            }
            // Returns the same object so callers can cast the result inline.
            return x;
        }

        // Every properties class, SkillLevelData and every event of the plug-in writes and
        // reads back to the same bytes through the CommonLang streams.
        [Fact]
        public void EveryMessageRoundTrips()
        {
            // The instance is discarded, so only what its constructor sets up is used here.
            new World();
            // GetConstructor with EmptyTypes finds only a public parameterless constructor, which
            // both Fill and the read-back instance need.
            var types = typeof(GardeVanUnitProperties).Assembly.GetTypes()
                .Where(t => typeof(IExternalizable).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null).ToList();
            // The lower bound keeps the loop below from passing when the filter finds few or no
            // types.
            Assert.True(types.Count >= 30);
            foreach (Type t in types)
            {
                var x = (IExternalizable)Fill(Activator.CreateInstance(t));
                byte[] a = Write(x);
                var y = (IExternalizable)Activator.CreateInstance(t);
                Read(y, a);
                // Bytes from the second write are compared instead of fields, so types without
                // their own equality are still checked; the type name labels a failure.
                Assert.True(a.SequenceEqual(Write(y)), t.Name);
            }
            // A field-level spot check: Fill puts 7 in int fields and skillLv 4 in the one
            // SkillLevelData, so both must come back.
            var p = (GardeVanUnitProperties)Fill(new GardeVanUnitProperties());
            var q = new GardeVanUnitProperties();
            Read(q, Write(p));
            Assert.Equal(7, q.HP);
            Assert.Equal(4, q.SkillInfo.Single().skillLv);
            Assert.IsType<GardeVanSceneProperties>(new GardeVanSceneProperties().Clone());

            // An unknown attack type keeps the current one and the later fields still line up.
            var atk = new GardeVanAttackProperties { attackPropType = (GardeVanAttackProperties.GardeVanAttackPropType)9, buffFunctionName = "f" };
            // Starting at MAGIC shows the unknown value 9 is not taken; buffFunctionName "f"
            // reading back proves the stream stayed aligned after it.
            var back = new GardeVanAttackProperties { attackPropType = GardeVanAttackProperties.GardeVanAttackPropType.MAGIC };
            Read(back, Write(atk));
            Assert.Equal(GardeVanAttackProperties.GardeVanAttackPropType.MAGIC, back.attackPropType);
            Assert.Equal("f", back.buffFunctionName);
        }

        // The mended Clone: the mirror properties keep each skill's open level.
        [Fact]
        public void MirrorPropertiesKeepSkillOpenLevels()
        {
            var w = new World();
            // Only the open level of 30 and the level of 2 on skill 5 are checked through the
            // mirror properties.
            var u = w.Add(w.Unit(1, 100, p => p.SkillInfo.Add(new SkillLevelData { skillID = 5, skillLv = 2, skillOpenLv = 30 })), 1, 2);
            Assert.Equal(30, u.GetVirtual().mMirrorProp.GetSkillOpenLv(5));
            Assert.Equal(2, u.GetVirtual().mMirrorProp.GetUnitSkillLv(5));
        }

        // Each masked number gives back what was set, and a changed plain copy is reported.
        [Fact]
        public void MaskedNumbersReportTampering()
        {
            var reports = new List<string>();
            // Tamper reports are collected in a list; the finally block clears the hook so later
            // tests do not write into it.
            Encryption.CheatDeal = reports.Add;
            try
            {
                // Only direct subclasses count, and exactly eight are expected.
                var types = typeof(Encryption).Assembly.GetTypes().Where(t => t.BaseType == typeof(Encryption)).ToList();
                Assert.Equal(8, types.Count);
                foreach (Type t in types)
                {
                    // The value type comes from Decryption's return type, and Convert.ChangeType
                    // turns the int literals 3, 7 and 9 into it.
                    Type vt = t.GetMethod("Decryption").ReturnType;
                    object seven = Convert.ChangeType(7, vt);
                    object x = Activator.CreateInstance(t, Convert.ChangeType(3, vt));
                    t.GetMethod("Encryption").Invoke(x, new[] { seven });
                    Assert.Equal(seven, t.GetMethod("Decryption").Invoke(x, null));
                    Assert.Empty(reports);
                    // Writing 9 into the private plain copy makes it disagree with the masked 7,
                    // so the next Decryption must report exactly once.
                    t.GetField("oriValue", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(x, Convert.ChangeType(9, vt));
                    t.GetMethod("Decryption").Invoke(x, null);
                    Assert.Single(reports);
                    // Cleared so each type starts from no reports.
                    reports.Clear();
                }
            }
            finally
            {
                Encryption.CheatDeal = null;
            }
        }

        // A frame task fires once on its frame, ends, and leaves the queue.
        [Fact]
        public void FrameTaskFiresOnceThenEnds()
        {
            var queue = new FrameTaskQueue();
            int calls = 0;
            // No call is seen after two updates, and after eight updates in total there is exactly
            // one.
            queue.AddFrameTask(3, () => calls++);
            queue.Update();
            queue.Update();
            Assert.Equal(0, calls);
            for (int i = 0; i < 6; i++) queue.Update();
            Assert.Equal(1, calls);
            // The private task list is read by reflection to show the finished task was removed.
            var list = (IList)typeof(FrameTaskQueue).GetField("frameTaskList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(queue);
            Assert.Empty(list);
        }

        // The move AI walks straight to its target, steps round a body in the way, and
        // gives up on a walled-off target; the direct AI keeps its own speed.
        [Fact]
        public void MoveAiWalksRoundBodiesAndStopsAtWalls()
        {
            var w = new World();
            var u = w.Add(w.Unit(1, 100), 1, 2);
            w.Add(w.Unit(2, 100), 1, 4, 5.2f);
            var ai = new XSGMoveAI(u) { TargetX = 8, TargetY = 5 };
            MoveBlockResult r = null;
            bool sidestep = false;
            // The result is a set of bit flags; the loop stops once ClosedToEnd is set or after
            // 200 updates.
            for (int i = 0; i < 200 && (r == null || (r.result & (byte)MoveBlockCarrier.ClosedToEnd) == 0); i++)
            {
                r = ai.Update();
                // Seeing the Intersect bit on any one update counts as stepping round the second
                // unit.
                sidestep |= (r.result & (byte)MoveBlockCarrier.Intersect) != 0;
            }
            Assert.True(sidestep);
            Assert.Equal(8f, u.X, 3);

            // A paused unit holds still before it moves on.
            ai.TargetX = 2;
            // After Pause the next update must return Hold alone, with X unchanged at 8.
            ai.Pause();
            Assert.Equal((byte)MoveBlockCarrier.Hold, ai.Update().result);
            Assert.Equal(8f, u.X, 3);

            // Setting column 12 to 1 in every row puts a wall between the unit and the target at x
            // 20.
            for (int y = 0; y < w.Data.Terrain.YCount; y++) w.Data.Terrain.TerrainMatrix[12, y] = 1;
            var walled = new XSGMoveAI(u) { TargetX = 20, TargetY = 5 };
            walled.FindPath();
            Assert.True(walled.IsNoWay);
            Assert.Equal((byte)MoveBlockCarrier.NoWay, walled.Update().result);
            // Once the wall is gone a new search lets the unit move again.
            for (int y = 0; y < w.Data.Terrain.YCount; y++) w.Data.Terrain.TerrainMatrix[12, y] = 0;
            walled.FindPath();
            Assert.False(walled.IsNoWay);

            var target = w.Add(w.Unit(3, 100), 2, 8, 9);
            // With speed 10, one update is expected to raise Y by 10 × 0.03 = 0.3, to three
            // decimals.
            var direct = new XSGMoveDirectTargetAI(u, target, 10);
            float y0 = u.Y;
            direct.Update();
            Assert.Equal(y0 + 10 * 0.03f, u.Y, 3);
        }

        // An element tile is selected, and only a tile the client sees tells it.
        [Fact]
        public void ElementTilesSelectAndSort()
        {
            var w = new World();
            // Only the fire template is given an element; the ice template keeps its default
            // properties.
            var fire = new ItemTemplate { TemplateID = 61 };
            ((GardeVanItemProperties)fire.Properties).elementType = ElementType.Fire;
            var ice = new ItemTemplate { TemplateID = 62 };
            var shown = (XSGElementItem)w.Scene.AddItem(fire, "f", 0, null, 1, 1);
            var hidden = (XSGElementItem)w.Scene.AddItem(ice, "i", 1, null, 2, 2);
            w.Add(w.Unit(1, 100), 1, 2);
            w.Add(w.Unit(2, 100), 2, 4);
            shown.Select();
            hidden.Select();
            // The tick is what turns the two selections into events.
            w.Tick();
            Assert.True(shown.isSelected && hidden.isSelected);
            Assert.Equal(shown.ID, w.Of<XSGElementItemEvent>().Single().ObjectID);
            Assert.Same(w.Scene, shown.XSGScene);
            var list = new List<XSGElementItem> { shown, hidden };
            // After sorting with SortByType, the ice tile is expected first.
            list.Sort(XSGElementItem.SortByType);
            Assert.Same(hidden, list[0]);
        }
    }
}
