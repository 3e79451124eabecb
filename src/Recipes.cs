/*
 * Recipe holds default values (-1 and null patterns and output) that concrete recipe subclasses
 * override. RecipeIndex loads them like ItemIndex: reflection fills a buffer at load,
 * RecipeLoader.Start copies it into the list once, and Get returns a fresh default Recipe for an
 * index past the end.
 */
using System.Collections.Generic;
using UnityEngine;
using Qublock.Data.Blocks;
using System;
using System.Reflection;
using UnityEngine.UI;

public class Recipe
{
    public virtual int A { get { return -1; } }
    public virtual int B { get { return -1; } }
    public virtual int C { get { return -1; } }
    public virtual int D { get { return -1; } }

    public virtual Pattern pattern3x3 { get { return null; } }
    public virtual Pattern pattern2x2 { get { return null; } }

    public virtual ItemBase output { get { return null; } }

    public int _ = -1;
}

public static class RecipeIndex
{
    public static List<Recipe> recipeData = new List<Recipe>();
    public static Recipe[] recipeDataBuffer;


    [RuntimeInitializeOnLoadMethod]
    public static void InitializeRecipe()
    {
        List<Recipe> recipesList = new List<Recipe>();
        // Index 0 is therefore always the base Recipe, with a null output.
        recipesList.Add(new Recipe());
        foreach (Type type in Assembly.GetAssembly(typeof(Recipe)).GetTypes())
        {
            if (type.IsClass && !type.IsAbstract && type.IsSubclassOf(typeof(Recipe)))
            {
                recipesList.Add((Recipe)Activator.CreateInstance(type));
            }
        }
        recipeDataBuffer = recipesList.ToArray();
        Debug.Log("Total Recipes Loaded: " + recipesList.Count);
    }
    
    public static Recipe Get(int index)
    {
        // Only the upper bound is checked, so callers must pass a non-negative index.
        if (index < recipeData.Count)
            return recipeData[index];
        return new Recipe();
    }

    public static void InitializeRecipes()
    {
        // A filled list means the copy has already happened, so later calls do nothing.
        if (recipeData.Count > 0)
            return;
        for (int i = 0; i < recipeDataBuffer.Length; i++)
        {
            recipeData.Add(recipeDataBuffer[i]);
        }
        // The buffer is emptied after copying, so the list holds the only set of recipes.
        recipeDataBuffer = new Recipe[0];
    }
}

public class RecipeLoader : MonoBehaviour
{
    void Start()
    {
        RecipeIndex.InitializeRecipes();
    }
}
