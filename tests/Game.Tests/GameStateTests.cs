using System.Collections.Generic;
using TORVILOR;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Game.Tests
{
    public class GameStateTests
    {
        public GameStateTests() { Engine.Reset(); }

        [Fact]
        public void SetGameStateTellsListenersTheGameNameOnlyWhenTheStateChanges()
        {
            var info = new GameStateInfo { gameName = "puzzle" };
            var heard = new List<string>();
            GameStateInfo.OnGameStateChange listener = name => { heard.Add(name); return null; };
            info.OnGameStateChangeCallback += listener;

            info.SetGameState(GameState.Installed);
            info.SetGameState(GameState.Installed);
            Assert.Equal(new[] { "puzzle" }, heard);
            Assert.Equal(GameState.Installed, info.GetGameState());
            Assert.Equal((int)GameState.Installed, info.gameState);

            info.OnGameStateChangeCallback -= listener;
            info.SetGameState(GameState.NeedUpdate);
            Assert.Single(heard);
            Assert.Equal(GameState.NeedUpdate, info.GetGameState());
        }

        [Fact]
        public void AddOnEntriesRunOnlyForTheirOwnEvent()
        {
            var trigger = new GameObject("button").AddComponent<EventTrigger>();
            var heard = new List<string>();
            trigger.AddOnPointerClick(() => heard.Add("click"));
            trigger.AddOnUpdateSelect(() => heard.Add("update"));
            trigger.AddOnMove(() => heard.Add("move"));
            var move = new AxisEventData();
            trigger.AddOnMove((BaseEventData data) => heard.Add(data == move ? "move data" : "other data"));

            trigger.OnPointerDown(new PointerEventData());
            trigger.OnSelect(new BaseEventData());
            Assert.Empty(heard);

            trigger.OnPointerClick(new PointerEventData());
            trigger.OnUpdateSelected(new BaseEventData());
            trigger.OnMove(move);
            Assert.Equal(new[] { "click", "update", "move", "move data" }, heard);
        }
    }
}
