/*
 * Checks that Object.Instantiate carries a SerializableDictionary of the stage's enemy waves into
 * the clone as a new dictionary with new lists but the same keys and entries. Checks also that a
 * value type that cannot be serialized makes the copy throw. Describe writes each wave entry as
 * enemy id x count @ spawn time, in list order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class SerializableDictionaryTests
{
    public class WaveHolder : MonoBehaviour
    {
        public SerializeDicEnemyWave waves;
    }

    public class UnserializableValueHolder : MonoBehaviour
    {
        public SerializableDictionary<int, Dictionary<int, int>> map = new SerializableDictionary<int, Dictionary<int, int>>();
    }

    static string Describe(List<EnemyWaveData> wave)
    {
        List<string> parts = new List<string>();
        foreach (EnemyWaveData data in wave)
        {
            parts.Add(data.spawnEnemyID + "x" + data.spawnCount + "@" + data.spawnTime);
        }
        return string.Join(" ", parts);
    }

    [Fact]
    public void J19_WaveDataSurvivesInstantiate()
    {
        Play.Stage();
        SerializeDicEnemyWave stageWaves = StageManager.Instance.GetCurrStage().waveData;
        WaveHolder holder = new GameObject("WaveHolder").AddComponent<WaveHolder>();
        holder.waves = stageWaves;

        WaveHolder clone = Object.Instantiate(holder);

        // The clone must hold its own dictionary and its own lists, not the stage's, yet list the
        // same entries.
        Assert.NotSame(stageWaves, clone.waves);
        Assert.Equal(new[] { 1, 2 }, clone.waves.Keys);
        Assert.Equal("E01x1@0 E01x1@2 E02x1@4", Describe(clone.waves[1]));
        Assert.Equal("E01x2@0 E02x1@3 E02x1@6", Describe(clone.waves[2]));
        Assert.NotSame(stageWaves[1], clone.waves[1]);
    }

    [Fact]
    public void UnserializableValuesThrowOnLoad()
    {
        new Session("TileScene");
        UnserializableValueHolder holder = new GameObject("Holder").AddComponent<UnserializableValueHolder>();
        holder.map.Add(1, new Dictionary<int, int> { { 2, 3 } });

        // The nested Dictionary value is not kept through the copy, so one key comes back with no
        // value. The load then fails with a message that gives both counts.
        Exception e = Assert.Throws<Exception>(() => Object.Instantiate(holder));

        Assert.StartsWith("There are 1 keys and 0 values after deserialization.", e.Message);
    }
}
