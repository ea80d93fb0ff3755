// The client's files name one namespace or class under more than one spelling; these aliases join
// each spelling to the one place that holds it.
global using Routes = Resources;
global using Requests = BRIVETIX.Shared.Models.Requests;
global using Endpoints = BRIVETIX.ApiClient.GlobalConstants.Endpoints;
global using ApiEndpoints = BRIVETIX.ApiClient.Constants.ApiEndpoints;
