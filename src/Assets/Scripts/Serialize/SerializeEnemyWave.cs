/*
 * Closes SerializableDictionary over int keys and EnemyWaveData lists as one concrete type.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class SerializeDicEnemyWave : SerializableDictionary<int, List<EnemyWaveData>>{}
