/*
 * Gives the use status of the vertices of the placement multigraph: default, fragment document or
 * assembly document. They are numbered 0 to 2, with names from Resources.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Статус использования вершин мультиграфа размещения
    /// </summary>
    public enum UseStatusType
    {
        /// <summary>
        /// Value 0, so an unset field reads as Default.
        /// </summary>
        [Display(Name = nameof(Resources.PD_UseStatusType_Default), ResourceType = typeof(Resources))]
        Default,

        [Display(Name = nameof(Resources.PD_UseStatusType_FragmentDocument), ResourceType = typeof(Resources))]
        FragmentDocument,

        [Display(Name = nameof(Resources.PD_UseStatusType_AssemblyDocument), ResourceType = typeof(Resources))]
        AssemblyDocument,
    }
}
