/*
 * Pairs a clinical system with its optional user and organisation.
 */
using VelraTix.Core.Enums;
using VelraTix.Core.Models;

namespace VelraTix.SessionManager.Interface;

public readonly record struct SystemClinician(ClinicalSystem System, User? User, ClinicalSystemOrganisation? Organization);
