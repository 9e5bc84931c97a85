/*
 * Serializable creature record; Unity's serializer skips the NonSerialized CombatValue and
 * FavorAttack fields.
 */
using UnityEngine;
using System;

[Serializable]
public class Pokemon {
    public string name;
    public int PokemonType;
    public int CP;
    public int PrimaryAttack;
    public int SecondaryAttack;
    [NonSerialized]
    public double CombatValue;
    [NonSerialized]
    public int FavorAttack;
}
